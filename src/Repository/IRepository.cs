/*
 * Declares the storage operations for plans (Training) and their executed records
 * (ExecutedTraining): saving, updating, deleting one or all, and loading them as lists.
 */
using System.Collections.Generic;
using LanmeVex.Models;

namespace LanmeVex.Repository
{
    public interface IRepository
    {
        void SaveTrain(Training train);
        void UpdateTrain(Training train);
        void DeleteTraining(Training train);
        void LoadTrain();
        List<Training> LoadTrainingList();
        void DeleteTrains();
        void DeleteResults();
        void SaveExecutedTrain(ExecutedTraining train);
        List<ExecutedTraining> LoadExecutedTraining();
    }
}
