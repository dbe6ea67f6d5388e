using LanmeVex.Resources;
using SQLite;

namespace LanmeVex.Models
{
    /// <summary>
    /// Hold, angle and timing settings; the text and image properties are computed from HoldTypeId
    /// and Degrees rather than stored.
    /// </summary>
    public class ExerciseType
    {
        #region Propiedades

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int Repetitions { get; set; }
        public int Duration { get; set; }
        public int? DurationCrono { get; set; }
        public int Degrees { get; set; }
        public string DegreesText => GetDegreesText();
        public int HoldTypeId { get; set; }
        public string HoldType { get; set; }
        public string HoldTypeMessage => GetDescription();
        public string HoldTypeImage => GetHoldTypeImage();

        #endregion Propiedades

        #region Metodos

        /// <summary>
        /// Besides returning the label, this overwrites HoldType, so reading HoldTypeMessage
        /// changes a stored column before the next save; unknown ids leave it untouched.
        /// </summary>
        private string GetDescription()
        {
            switch (HoldTypeId)
            {
                case 0:
                    return HoldType = AppResource.Bar;
                case 1:
                    // The suffix is appended after the localized word, e.g. "Crimp 1'5".
                    return HoldType = AppResource.Crimp + " 1'5";
                case 2:
                    return HoldType = AppResource.Crimp + " 2'5";
                case 3:
                    return HoldType = AppResource.Crimp + " 3'5";
                case 4:
                    return HoldType = AppResource.Pinch;
                case 5:
                    return HoldType = AppResource.Sloper1;
                case 6:
                    return HoldType = AppResource.Sloper2;
                case 7:
                    return HoldType = AppResource.TwoFingerPocket;
                default:
                    return "";
            }
        }
        private string GetHoldTypeImage()
        {
            switch (HoldTypeId)
            {
                case 0:
                    return "BarHold.jpg";
                case 1:
                    return "CrimpHold15.jpg";
                case 2:
                    return "CrimpHold25.jpg";
                case 3:
                    return "CrimpHold35.jpg";
                case 4:
                    return "PinchHold.jpg";
                case 5:
                    return "Sloper1Hold.jpg";
                case 6:
                    return "Sloper2Hold.jpg";
                case 7:
                    return "TwoFingerPocket.jpg";
                default:
                    return null;
            }
        }
        /// <summary>
        /// 180 yields an empty string so the description omits the angle, 30 yields "Max", and
        /// unlisted angles yield null.
        /// </summary>
        private string GetDegreesText()
        {
            switch (Degrees)
            {
                case 180:
                    return "";
                case 140:
                    return "140º";
                case 90:
                    return "90º";
                case 30:
                    return "Max";
                default:
                    return null;
            }
        }
        #endregion Metodos
    }
}
