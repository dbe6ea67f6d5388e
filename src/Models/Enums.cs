/*
 * Holds the app's shared constants: exercise, angle and hold enums whose integer values are stored
 * in model fields, image file names for holds, exercise backgrounds and completion marks, an ad
 * unit id string and two language codes. Models compare their stored ints against these enums by
 * casting. Changing an enum value therefore changes how rows that already exist are read.
 */
using System.Globalization;

namespace LanmeVex.Models
{
    public class Enums
    {
        #region Enums classes
        public enum TypesExercises
        {
            DeadHang = 0,
            PullUps = 1,
            PullUpHold = 2,
            DeadHangTo = 3,
        }

        /// <summary>
        /// DegreesEnum numbers the angle options 0 to 3, while DegreesNumber carries the angle
        /// values themselves. ExecutedExercise.Degrees is matched against DegreesNumber, not
        /// against this enum.
        /// </summary>
        public enum DegreesEnum
        {
            _180 = 0,
            _140 = 1,
            _90 = 2,
            Max = 3,
        }

        /// <summary>
        /// These are the values ExecutedExercise.Degrees stores. Max is stored as 30 and is shown
        /// as the text Max.
        /// </summary>
        public enum DegreesNumber
        {
            _180 = 180,
            _140 = 140,
            _90 = 90,
            Max = 30,
        }

        /// <summary>
        /// ExecutedExercise.GetHoldTypeMessage matches ids 0 to 7; any id outside this range gives
        /// an empty hold text there.
        /// </summary>
        public enum TypesHolds
        {
            Bar = 0,
            Crimp15 = 1,
            Crimp25 = 2,
            Crimp35 = 3,
            Pinch = 4,
            Sloper1 = 5,
            Sloper2 = 6,
            TwoFinger = 7,
        }

        public const string BarHold = "BarHold.jpg";
        public const string CrimpHold15 = "CrimpHold15.jpg";
        public const string CrimpHold25 = "CrimpHold25.jpg";
        public const string CrimpHold35 = "CrimpHold35.jpg";
        public const string PinchHold = "PinchHold.jpg";
        public const string Sloper1Hold = "Sloper1Hold.jpg";
        public const string Sloper2Hold = "Sloper2Hold.jpg";
        public const string TwoFingerPocket = "TwoFingerPocket.jpg";
        public const string PullUps = "PullUpsBackground.png";

        /// <summary>
        /// DeadHang and DeadHang180 name the same file.
        /// </summary>
        public const string DeadHang = "DeadHangBackground180.png";
        public const string DeadHang180 = "DeadHangBackground180.png";
        public const string DeadHang140 = "DeadHangBackground140.png";
        public const string DeadHang90 = "DeadHangBackground90.png";
        public const string DeadHangMax = "DeadHangBackgroundMax.png";
        public const string PullUpHold = "PullUpsBackSil.png";
        public const string DeadHang45_180 = "DeadHang45Background180.png";
        public const string DeadHang45_140 = "DeadHang45Background140.png";
        public const string DeadHang45_90 = "DeadHang45Background90.png";
        public const string DeadHang45_Max = "DeadHang45BackgroundMax.png";
        /// <summary>
        /// ExecutedExercise.CompletedImage chooses between these two marks using its Completed
        /// flag.
        /// </summary>
        public const string OKImage = "Ok.png";
        public const string KOImage = "KO.png";


        public static string AdsIdWaiting = "YOUR_ADMOB_AD_UNIT_ID";

        /// <summary>
        /// The two-letter codes are taken from these cultures in static field initializers, so they
        /// are built once for the class.
        /// </summary>
        public static string English = new CultureInfo("en").TwoLetterISOLanguageName;
        public static string Spanish = new CultureInfo("es").TwoLetterISOLanguageName;

        #endregion
    }
}
