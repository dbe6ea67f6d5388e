/*
 * Stores one completed training session: its name, date, the set counter ActualSet and
 * LastExerciseTime. It owns its ExecutedContract rows through a cascading one-to-many relation
 * that the repository saves and loads together.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace LanmeVex.Models
{
    public class ExecutedTraining
    {
        #region Properties
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public int ActualSet { get; set; }
        public DateTime TrainingDate { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<ExecutedContract> Contracts { get; set; }
        public int LastExerciseTime { get; set; }


        #endregion
    }
}
