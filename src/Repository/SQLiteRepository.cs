/*
 * Implements IRepository over one SQLite file, LanmeVex_db.db3, in the MyDocuments special folder.
 * The constructor creates any of the seven tables that do not exist yet. Every later method opens
 * its own connection on that file, does its work and disposes it, so no connection is shared
 * between calls. Plan data (Training, Contract, Exercise, ExerciseType) and results
 * (ExecutedTraining, ExecutedContract, ExecutedExercise) are written and read as whole object
 * trees through the SQLiteNetExtensions WithChildren calls, with recursion enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanmeVex.Models;
using SQLite;
using SQLiteNetExtensions;
using SQLiteNetExtensions.Extensions;
using Xamarin.Forms;

namespace LanmeVex.Repository
{
    public class SQLiteRepository : IRepository
    {
        #region Database
        string filename;

        public SQLiteRepository()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The path is computed once here, and every method reuses it through the filename
            // field.
            filename = System.IO.Path.Combine(folderPath, "LanmeVex_db.db3");

            try
            {
                // create database
                using (var conn = new SQLiteConnection(filename, true))
                {
                    #region Table creation
                    // GetTableInfo returns no columns for a missing table, so a count of zero
                    // means the table must be created. A table that already exists is left
                    // untouched, so this code adds no new model properties to it.
                    var tableInfoTraining = conn.GetTableInfo("Training");
                    if (tableInfoTraining.Count == 0)
                        conn.CreateTable<Training>();

                    var tableInfoContract = conn.GetTableInfo("Contract");
                    if (tableInfoContract.Count == 0)
                        conn.CreateTable<Contract>();

                    var tableInfoExercise = conn.GetTableInfo("Exercise");
                    if (tableInfoExercise.Count == 0)
                        conn.CreateTable<Exercise>();

                    var tableInfoExerciseType = conn.GetTableInfo("ExerciseType");
                    if (tableInfoExerciseType.Count == 0)
                        conn.CreateTable<ExerciseType>();

                    var tableInfoExecutedTraining = conn.GetTableInfo("ExecutedTraining");
                    if (tableInfoExecutedTraining.Count == 0)
                        conn.CreateTable<ExecutedTraining>();

                    var tableInfoExecutedContract = conn.GetTableInfo("ExecutedContract");
                    if (tableInfoExecutedContract.Count == 0)
                        conn.CreateTable<ExecutedContract>();

                    var tableInfoExecutedExercise = conn.GetTableInfo("ExecutedExercise");
                    if (tableInfoExecutedExercise.Count == 0)
                        conn.CreateTable<ExecutedExercise>();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Methods
        //================ TRAIN ================
        public void SaveTrain(Training train)
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                // The second argument makes the call recursive, so the contracts and exercises
                // under the training are inserted or replaced too.
                conn.InsertOrReplaceWithChildren(train, true);
            }
        }

        public void UpdateTrain(Training train)
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                // This is the same call as SaveTrain; insert-or-replace covers both new and
                // existing rows by primary key.
                conn.InsertOrReplaceWithChildren(train, true);
            }
        }

        public void DeleteTraining(Training train)
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                // With recursive set to true, the extension also deletes related rows whose
                // relations cascade, such as each Contract's Exercises.
                conn.Delete(train, true);
            }
        }

        /// <summary>
        /// Carga el entrenamiento 
        /// </summary>
        public void LoadTrain()
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                var trainings = conn.GetAllWithChildren<Training>(null, true);

            }
        }

        /// <summary>
        /// Carga la lista de entrenamientos
        /// </summary>
        public List<Training> LoadTrainingList()
        {
            try
            {

                var trainings = new List<Training>();

                using (var conn = new SQLiteConnection(filename, true))
                {
                    // Loads every training with its whole tree, then sorts each training's
                    // contracts by MinuteNumber, so minutes loaded as 3, 1, 2 come back as 1, 2,
                    // 3.
                    trainings = conn.GetAllWithChildren<Training>(null, true);
                    foreach (var training in trainings)
                    {
                        training.Contracts = training.Contracts.OrderBy(c => c.MinuteNumber).ToList();
                    }
                }

               

                return trainings;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteTrains()
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                // Drops the four plan tables. Only the constructor creates tables, so they exist
                // again only after a new repository is constructed.
                conn.DropTable<Training>();
                conn.DropTable<Contract>();
                conn.DropTable<Exercise>();
                conn.DropTable<ExerciseType>();
            }
        }

        public void DeleteResults()
        {
            using (var conn = new SQLiteConnection(filename, true))
            {
                // Drops the three result tables; as with DeleteTrains, only a new repository
                // instance recreates them.
                conn.DropTable<ExecutedTraining>();
                conn.DropTable<ExecutedContract>();
                conn.DropTable<ExecutedExercise>();
            }
        }

        //=========================================

        public void SaveExecutedTrain(ExecutedTraining train)
        {
            try
            {
                using (var conn = new SQLiteConnection(filename, true))
                {
                    // With recursion enabled, this inserts the session together with its contracts
                    // and their exercises in one call.
                    conn.InsertWithChildren(train, true);
                    var trainings = conn.GetAllWithChildren<ExecutedTraining>(null,true);
                }
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

           
        }

       
        public List<ExecutedTraining> LoadExecutedTraining()
        {
            try
            {
                var results = new List<ExecutedTraining>();
                using (var conn = new SQLiteConnection(filename, true))
                {
                    results = conn.GetAllWithChildren<ExecutedTraining>(null, true);
                    // Sessions are sorted by TrainingDate in descending order after loading, so
                    // the newest comes first.
                    results = results.OrderByDescending(t => t.TrainingDate).ToList();
                }

                return results;

            }
            catch (Exception ex)
            {

                throw ex;
            }
          
        }
        #endregion
    }
}
