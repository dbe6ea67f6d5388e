/*
 * Persists a training in the Training table with its set count, current set and contracts, which
 * SQLite-Net Extensions cascades through the OneToMany link. Default trainings get search icons in
 * place of edit icons.
 */
using System;
using System.Collections.Generic;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace LanmeVex.Models
{

    [Table("Training")]
    public class Training
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// Guid identity kept apart from the auto-incremented Id.
        /// </summary>
        public Guid IdTraining { get; set; }
        public String Name { get; set; }
        public int Sets { get; set; }
        public int ActualSet { get; set; }
        public bool IsDefaultTraining { get; set; }
        public string IconEdit => GetIconEdit();
        public string IconEditBlue => GetIconEditBlue();


        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<Contract> Contracts { get; set; }

        private string GetIconEdit()
        {
            if (IsDefaultTraining)
            {
                return "Search.png";
            }
            return "EditIconBG.png";
        }
        private string GetIconEditBlue()
        {
            if (IsDefaultTraining)
            {
                return "SearchBlue.png";
            }
            return "EditIcon.png";
        }
        /// <summary>
        /// Shallow copy: both objects share the same Contracts list, so adding or removing
        /// contracts on the copy also changes the original; Id is copied too.
        /// </summary>
        public Training Copy()
        {
               return new Training()
            {
                Id = Id,
                IdTraining = IdTraining,
                Name = Name,
                Sets = Sets,
                ActualSet = ActualSet,
                IsDefaultTraining = IsDefaultTraining,
                Contracts = Contracts
            };
        }
    }
}
