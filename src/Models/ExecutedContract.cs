/*
 * Records one minute of a completed training as a SQLite row linked to its ExecutedTraining by
 * IdTraining. It owns its ExecutedExercise rows through a cascading one-to-many relation and
 * exposes a localized minute label built from MinuteNumber.
 */
using LanmeVex.Resources;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.Collections.Generic;

namespace LanmeVex.Models
{
    public class ExecutedContract
    {
        #region Properties
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int MinuteNumber { get; set; }
        public string MinuteNumberMessage { get { return GetDescription(); } }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<ExecutedExercise> Exercises { get; set; }

        [ForeignKey(typeof(ExecutedTraining))]
        public int IdTraining { get; set; }
        #endregion

        #region Private methods
        private string GetDescription()
        {
            return AppResource.Minute + " " + this.MinuteNumber.ToString();
        }
        #endregion
    }
}
