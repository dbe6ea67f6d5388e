/*
 * Builds, once per process, an in-memory catalogue of five preset trainings and two lists of
 * localized labels, all kept in static members that any part of the program can read or change.
 * The static constructor fills the two label lists from AppResource, creates an empty Trains list
 * and then calls the five private builders in order, each of which appends one Training. Each
 * Training nests Contracts numbered by MinuteNumber, each Contract holds Exercises, and each
 * Exercise carries one ExerciseType with hold and effort values. The public miniTrain method
 * throws that catalogue away and puts a one-entry list in its place.
 */
using LanmeVex.Models;
using LanmeVex.Resources;
using System;
using System.Collections.Generic;

namespace LanmeVex.Data
{
    /// <summary>
    /// The class is static, so it has no instances: its state lives for the whole process and is
    /// shared by every caller. A change made through one reference to Trains, ExerciseTypeList or
    /// HoldTypeList is seen by every other holder of the same list. The class is not partial, so
    /// the builders below can only be reached from the static constructor and from miniTrain.
    /// </summary>
    public static class TrainingData
    {
        /// <summary>
        /// Only code in this class can assign a new list, which happens in the static constructor
        /// and in miniTrain. Outside callers still receive a mutable List&lt;Training&gt; through
        /// the IList interface, so they can add or remove entries for everyone. Because miniTrain
        /// swaps the reference, a caller that cached the old list keeps reading the five level
        /// trainings, while fresh reads of Trains see the replacement.
        /// </summary>
        public static IList<Training> Trains { get; private set; }

        /// <summary>
        /// Holds four labels in the order PullUps, DeadHang, PullUpHold, DeadHangTo, so
        /// ExerciseTypeList[2] is the PullUpHold text. Unlike Trains, the setter is public, so any
        /// caller may replace the list outright. The values are read from AppResource once, when
        /// the class initializes, and are not refreshed if AppResource returns different text
        /// later.
        /// </summary>
        public static IList<string> ExerciseTypeList { get; set; }
        /// <summary>
        /// Holds five labels at positions 0 to 4 in the order Bar, Sloper1, Sloper2, Crimp, Pinch.
        /// The HoldTypeId numbers in the trainings below run from 0 to 6 and do not follow this
        /// order; for example, Sloper1 is paired with 5, not 1. The Crimp entry here is the bare
        /// label, while the trainings add a size suffix to it.
        /// </summary>
        public static IList<string> HoldTypeList { get; set; }
        /// <summary>
        /// The runtime runs this exactly once, before the first access to any static member, so the
        /// catalogue is built on first use rather than at program start. If an AppResource lookup
        /// or a builder throws here, the type fails to initialize. Every later access to
        /// TrainingData in the same process then throws a TypeInitializationException.
        /// </summary>
        static TrainingData()
        {
            // The collection initializer creates the list and adds the four resource strings in
            // the written order, which fixes their positions. Reordering the lines changes which
            // label a caller gets at a given index.
            ExerciseTypeList = new List<string>()
            {
                AppResource.PullUps,
                AppResource.DeadHang,
                AppResource.PullUpHold,
                AppResource.DeadHangTo
            };

            // Same pattern with five entries, so HoldTypeList[3] is the bare Crimp text without
            // any size such as 2.5 appended.
            HoldTypeList = new List<string>()
            {
                AppResource.Bar,
                AppResource.Sloper1,
                AppResource.Sloper2,
                AppResource.Crimp,
                AppResource.Pinch
            };
            // Trains must exist before the builder calls below, because each builder calls
            // Trains.Add. Moving this assignment after them would throw a NullReferenceException
            // inside the static constructor and leave the type unusable for the rest of the
            // process.
            Trains = new List<Training>();
            // The five builders append in this order, so after construction Trains holds five
            // items, Trains[0] being Level 1 and Trains[4] being Level 5; reordering the calls
            // reorders the list. No builder clears Trains, so calling one again would add a second
            // copy with new Guids.
            FirstTrain();
            // Level 2 lands at index 1. Every builder creates its own nested Contract and Exercise
            // instances, so no object is shared between levels and editing one level leaves the
            // others untouched.
            SecondTrain();
            // Level 3 lands at index 2 and is the first level with fifteen contracts instead of
            // ten.
            ThirdTrain();
            // Level 4 lands at index 3 and has the same fifteen-contract layout as Level 3.
            FourthTrain();
            // Level 5 is appended last at index 4 and is the longest, with twenty contracts.
            FifthTrain();
        }

        /// <summary>
        /// Appends the Level 1 training: ten contracts with MinuteNumber 1 to 10 holding 17
        /// exercises. Minutes 2 to 8 each pair a Degrees/Duration exercise with a Repetitions
        /// exercise. Minutes 1, 9 and 10 hold one exercise each, and minute 10 is the
        /// ExerciseTypeId 2 entry with Duration 0, the closing shape every level uses. Worked
        /// totals: the timed entries' Duration values are 10 seven times plus 15, giving 85, and
        /// Repetitions add up to 2 + 7×2 = 16.
        /// </summary>
        static void FirstTrain()
        {
            // Each builder passes one fully built object graph to Add. Name is the localized Level
            // text followed by a space and a literal digit, read once at initialization. Sets is 1
            // and IsDefaultTraining is true, as in all five levels. miniTrain is the only place
            // that leaves IsDefaultTraining unset.
            Trains.Add(new Training
            {
                IdTraining = Guid.NewGuid(),
                Name = AppResource.Level + " 1",
                Sets = 1,
                IsDefaultTraining = true,
                Contracts = new List<Contract>()
                {
                    new Contract
                    {
                        // MinuteNumber is written by hand and rises by one per contract in list
                        // order; nothing in this class derives or checks it, so inserting a
                        // contract means renumbering every later one to keep 1 to 10 without gaps.
                        // IdContract is a fresh Guid on every run, so it identifies this contract
                        // only within the current process.
                        MinuteNumber = 1,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Across the whole catalogue, ExerciseTypeId 1 always comes with a
                                // Repetitions value and no Degrees or Duration, while
                                // ExerciseTypeId 0 always comes with Degrees and Duration and no
                                // Repetitions. Within the five levels, HoldTypeId 0 is always
                                // written together with the Bar label.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 2,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Within the five levels, HoldTypeId 5 always goes with Sloper1, 6
                                // with Sloper2 and 4 with Pinch, while 1, 2 and 3 go with the
                                // Crimp label plus the suffix 1.5, 2.5 and 3.5. The id and the
                                // label are separate fields set side by side, and nothing here
                                // keeps them in step, so changing one without the other leaves
                                // them disagreeing.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 10,
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 3,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 3 repeats minute 2 value for value. The two are still
                                // separate instances with their own Guids, so editing one later
                                // does not change the other.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 4,
                        IdContract =Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Degrees falls over minutes 4 to 6 (140, 90, 30) and climbs back
                                // over minutes 7 to 9 (90, 140, 180). Those four numbers are the
                                // only Degrees values used anywhere in the catalogue. The
                                // repetition hold also moves here from the Bar to the 3.5 crimp.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 140,
                                    Duration = 10,
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 5,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The interpolation $"{AppResource.Crimp} 3.5" yields the Crimp
                                // text, one space, then 3.5, so a Crimp label X becomes the
                                // HoldType X 3.5. The suffix is part of the literal, so it keeps a
                                // dot whatever the current culture's decimal separator is.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 90,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 6,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 6 is the first in Level 1 whose timed exercise uses a
                                // crimp (HoldTypeId 2) instead of Sloper1, and it does so at the
                                // smallest Degrees value, 30.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 30,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 7,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 7 swaps the two crimp sizes of minute 6: the timed entry
                                // takes 3.5 (id 3) and the repetition entry takes 2.5 (id 2).
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Degrees = 90,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 8,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 8 is the first in Level 1 to use Pinch, here as the
                                // repetition hold with HoldTypeId 4, after a Sloper1 hold at 140
                                // Degrees.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 140,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 9,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 9 holds a single timed Pinch exercise at 180 Degrees. Its
                                // Duration of 15 is the largest in Level 1, where every other
                                // timed entry uses 10.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 180,
                                    Duration = 15
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 10,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Each level closes with one ExerciseTypeId 2 exercise that sets
                                // Duration to 0 explicitly and gives neither Degrees nor
                                // Repetitions. ExerciseTypeId 2 appears only in these closing
                                // contracts. The hold varies by level: Bar here and in Level 2,
                                // Sloper1 in Levels 3 and 4, Sloper2 in Level 5.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 2,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Duration = 0
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Appends Level 2 at index 1, again with ten contracts and 17 exercises laid out like
        /// Level 1: single exercises in minutes 1, 9 and 10 and pairs in minutes 2 to 8. The values
        /// differ: minute 1 asks for 3 repetitions instead of 2, Sloper2 and the 1.5 crimp appear
        /// for the first time, and minute 9 is a repetition exercise. Totals: Duration
        /// 10+10+10+15+15+15+10 = 85 and Repetitions 3 + 7×2 + 3 = 20.
        /// </summary>
        static void SecondTrain()
        {
            // As in every level, all Guids here are regenerated each time the static constructor
            // runs. An IdTraining saved in one run therefore will not match this training after a
            // restart.
            Trains.Add(new Training
            {
                IdTraining = Guid.NewGuid(),
                Name = AppResource.Level + " 2",
                Sets = 1,
                IsDefaultTraining = true,
                Contracts = new List<Contract>()
                {
                    new Contract
                    {
                        // The opening minute is Bar with 3 repetitions, one more than the opening
                        // minute of Level 1.
                        MinuteNumber = 1,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Exercise.Id is a Guid, just as Contract and Training carry Guids
                                // in IdContract and IdTraining. Only miniTrain also fills the
                                // numeric Id fields that the level builders leave alone.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 2,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The timed entry matches Level 1's minute 2, but the repetitions
                                // move from the Bar to the 3.5 crimp, which Level 1 does not use
                                // until minute 4.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 3,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Pinch appears at minute 3 here, five minutes earlier than in
                                // Level 1, paired with a Sloper1 hold at 140 Degrees.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 140,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 4,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Both exercises in minute 4 use crimps, with HoldTypeId 2 and 3,
                                // so the same Crimp label text appears twice in one contract with
                                // different suffixes.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 90,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 5,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 5 raises Duration to 15 for the first time in this level
                                // and introduces the 1.5 crimp, HoldTypeId 1, as a repetition
                                // hold.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 6,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the first use of Sloper2 in the catalogue, paired with
                                // HoldTypeId 6. That is one above Sloper1's 5, even though
                                // HoldTypeList puts Sloper2 directly after Sloper1, at position 2.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 180,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 7,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The timed 2.5 crimp keeps Duration 15, so the Durations for
                                // minutes 5 to 7 are 15, 15, 15.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 8,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 8 drops Duration back to 10 for the 1.5 crimp at 30
                                // Degrees, so Durations over minutes 2 to 8 run 10, 10, 10, 15,
                                // 15, 15, 10.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 30,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 9,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Unlike Level 1, minute 9 is a repetition exercise on Sloper1.
                                // Together with minute 1, it is one of only two entries in Level 2
                                // that ask for 3 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 10,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the closing Duration-0 entry, on the Bar as in Level 1.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 2,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 0,
                                    HoldType = AppResource.Bar,
                                    Duration = 0
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Appends Level 3 at index 2 with fifteen contracts, MinuteNumber 1 to 15, and 27
        /// exercises: single exercises in minutes 1, 14 and 15 and pairs in minutes 2 to 13. Minute
        /// 14 repeats minute 1 exactly (3.5 crimp, 4 repetitions). Totals: Duration sums to 175
        /// over twelve timed entries, and Repetitions sum to 4 + 2 + 2 + 5×3 + 5×2 + 4 = 37.
        /// </summary>
        static void ThirdTrain()
        {
            // Sets stays 1 for this longer session, as in every level, so the extra length comes
            // from more contracts rather than from repeated sets.
            Trains.Add(new Training
            {
                IdTraining = Guid.NewGuid(),
                Name = AppResource.Level + " 3",
                Sets = 1,
                IsDefaultTraining = true,
                Contracts = new List<Contract>()
                {
                    new Contract
                    {
                        // Level 3 opens on a crimp instead of the Bar, with 4 repetitions. No
                        // exercise in Level 3 uses the Bar.
                        MinuteNumber = 1,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The 3.5 crimp with 4 repetitions written here reappears
                                // unchanged at minute 14.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 2,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 2 keeps the Sloper1 hold at 180 Degrees for 10 used by
                                // the earlier levels, but pairs it with the 2.5 crimp for 2
                                // repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 3,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The roles flip from minute 2: the 3.5 crimp is now the timed
                                // hold at 140 Degrees, and Sloper1 takes the 2 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Degrees = 140,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 4,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minutes 4 to 9 all hold for Duration 15, and minutes 4 to 8
                                // raise Repetitions to 3, the busiest run of the level.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 5,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The timed entry uses the 2.5 crimp at 30 Degrees while the
                                // repetition uses the 1.5 crimp, so both halves of minute 5 are
                                // crimps of different sizes.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 6,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the first time in Level 3 that Pinch is the timed hold,
                                // at 140 Degrees for 15.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 140,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 7,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The 1.5 crimp becomes the timed hold at 90 Degrees, and Pinch
                                // moves to the repetition side with 3.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 8,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minutes 7 and 8 both use Pinch for 3 repetitions. Sloper2 enters
                                // Level 3 here as a timed hold at 30 Degrees.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 9,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 9 drops repetitions back to 2 and puts Sloper2 on the
                                // repetition side. From here to minute 13, every repetition entry
                                // asks for 2.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 180,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 10,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 10 holds the only Duration of 20 in Level 3, and both of
                                // its exercises use slopers (ids 5 and 6).
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 20
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 11,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the 1.5 crimp at 140 Degrees for 15, followed by Sloper1
                                // for 2 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 140,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 12,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minute 12 mirrors the crimp pairing of Level 2's minute 7: a
                                // timed 2.5 crimp at 90 Degrees, then the 3.5 crimp for 2
                                // repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 13,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is Sloper1 at 30 Degrees for 15, followed by the 1.5 crimp
                                // for 2 repetitions, and it is the last paired minute of Level 3.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 14,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This minute copies minute 1 in new instances with new Guids, so
                                // changing the opening exercise does not change this one.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 15,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the closing Duration-0 entry, on Sloper1 with HoldTypeId
                                // 5 instead of the Bar used by Levels 1 and 2.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 2,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Duration = 0
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Appends Level 4 at index 3 with fifteen contracts and 27 exercises, laid out like Level
        /// 3: single exercises in minutes 1, 14 and 15 and pairs in 2 to 13. Minutes 1 and 14 both
        /// ask for 6 repetitions on the 2.5 crimp. No entry here uses 180 Degrees. Totals: Duration
        /// 215 over twelve timed entries, with a peak of 25 at minute 10, and Repetitions
        /// 6+2+2+3+3+4+4+4+3+3+3+3+3+6 = 49.
        /// </summary>
        static void FourthTrain()
        {
            // The blank line inside the Contracts initializer and the shifted indentation below do
            // not change the object that is built. Sets and the default flag match the other
            // levels.
            Trains.Add(new Training
            {
                IdTraining = Guid.NewGuid(),
                Name = AppResource.Level + " 4",
                Sets = 1,
                IsDefaultTraining = true,
                Contracts = new List<Contract>()

                {
                   new Contract
                   {
                       // MinuteNumber again starts at 1 and must stay consecutive through 15 by
                       // hand, as in the other builders.
                       MinuteNumber = 1,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // This is the 2.5 crimp for 6 repetitions, the same task that
                               // minute 14 repeats.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Repetitions = 6
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 2,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Level 4 starts its timed holds at 140 Degrees rather than 180, on
                               // Sloper1 for 10.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Degrees = 140,
                                   Duration = 10
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Repetitions = 2
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 3,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // The timed hold moves to the 3.5 crimp at 90 Degrees for 15, and
                               // Sloper1 takes 2 repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 3,
                                   HoldType = $"{AppResource.Crimp} 3.5",
                                   Degrees = 90,
                                   Duration = 15
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Repetitions = 2
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 4,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Repetitions rise to 3 here. The timed hold is the 1.5 crimp at 30
                               // Degrees for 15.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 1,
                                   HoldType = $"{AppResource.Crimp} 1.5",
                                   Degrees = 30,
                                   Duration = 15
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 3,
                                   HoldType = $"{AppResource.Crimp} 3.5",
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 5,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Duration reaches 20, the value that holds from minute 5 through
                               // minute 9. Sloper2 enters as the repetition hold.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Degrees = 30,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 6,
                                   HoldType = AppResource.Sloper2,
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 6,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Repetitions reach 4 for minutes 6 to 8. Here the timed hold is
                               // Pinch at 90 Degrees.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 4,
                                   HoldType = AppResource.Pinch,
                                   Degrees = 90,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Repetitions = 4
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 7,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Sloper2 becomes the timed hold at 140 Degrees for 20, and Pinch
                               // takes 4 repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 6,
                                   HoldType = AppResource.Sloper2,
                                   Degrees = 140,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 4,
                                   HoldType = AppResource.Pinch,
                                   Repetitions = 4
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 8,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Sloper2 stays timed, now at 90 Degrees, and the 2.5 crimp takes 4
                               // repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 6,
                                   HoldType = AppResource.Sloper2,
                                   Degrees = 90,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Repetitions = 4
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 9,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Repetitions fall back to 3, where they stay through minute 13.
                               // Pinch is timed at 30 Degrees for 20.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 4,
                                   HoldType = AppResource.Pinch,
                                   Degrees = 30,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 6,
                                   HoldType = AppResource.Sloper2,
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 10,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // This entry holds the level's longest Duration, 25, on Sloper1 at
                               // 30 Degrees, with Sloper2 for 3 repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Degrees = 30,
                                   Duration = 25
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 6,
                                   HoldType = AppResource.Sloper2,
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 11,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // This is the 1.5 crimp at 90 Degrees for 20, followed by Sloper1
                               // for 3 repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 1,
                                   HoldType = $"{AppResource.Crimp} 1.5",
                                   Degrees = 90,
                                   Duration = 20
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 12,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Duration drops to 15 for the last two paired minutes, starting
                               // with Pinch at 90 Degrees.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 4,
                                   HoldType = AppResource.Pinch,
                                   Degrees = 90,
                                   Duration = 15
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 3,
                                   HoldType = $"{AppResource.Crimp} 3.5",
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 13,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // Minute 13 is the last paired minute: Sloper1 at 30 Degrees for
                               // 15, then the 1.5 crimp for 3 repetitions.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 0,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Degrees = 30,
                                   Duration = 15
                               }
                           },
                           new Exercise
                           {
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 1,
                                   HoldType = $"{AppResource.Crimp} 1.5",
                                   Repetitions = 3
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 14,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // This repeats minute 1's 6 repetitions on the 2.5 crimp, in
                               // separate instances.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 1,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 2,
                                   HoldType = $"{AppResource.Crimp} 2.5",
                                   Repetitions = 6
                               }
                           }
                       }
                   },
                   new Contract
                   {
                       MinuteNumber = 15,
                       IdContract = Guid.NewGuid(),
                       Exercises = new List<Exercise>()
                       {
                           new Exercise
                           {
                               // This is the closing Duration-0 entry on Sloper1, matching Level
                               // 3's last minute.
                               Id = Guid.NewGuid(),
                               ExerciseTypeId = 2,
                               ExerciseType = new ExerciseType
                               {
                                   HoldTypeId = 5,
                                   HoldType = AppResource.Sloper1,
                                   Duration = 0
                               }
                           }
                       }
                   }
                }
            });
        }
        /// <summary>
        /// Appends Level 5 at index 4, the longest level: twenty contracts, MinuteNumber 1 to 20,
        /// and 42 exercises. Minutes 11 to 15 hold three exercises each, minutes 2 to 10 and 16 to
        /// 18 hold pairs, and minutes 1, 19 and 20 hold one each, giving 3 + 9×2 + 5×3 + 3×2 = 42.
        /// Minute 19 repeats minute 1. Totals: Duration 330 over seventeen timed entries, and
        /// Repetitions 79.
        /// </summary>
        static void FifthTrain()
        {
            // Name ends in " 5". As with the other levels, every Guid in this graph is created
            // anew on each run.
            Trains.Add(new Training
            {
                IdTraining = Guid.NewGuid(),
                Name = AppResource.Level + " 5",
                Sets = 1,
                IsDefaultTraining = true,
                Contracts = new List<Contract>()
                {
                    new Contract
                    {
                        // MinuteNumber must run without gaps up to 20 here; adding a
                        // three-exercise minute means renumbering every later contract by hand.
                        MinuteNumber = 1,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Level 5 opens with 10 repetitions on the 1.5 crimp, the highest
                                // Repetitions value anywhere in the catalogue.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 10
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 2,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The timed holds start at 140 Degrees on Sloper1 for 10, and
                                // repetitions drop to 3 for minutes 2 to 6.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 140,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 3,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the 3.5 crimp at 90 Degrees for 15, followed by Sloper2
                                // for 3 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 4,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The 1.5 crimp is held at 30 Degrees for 20, and the 2.5 crimp
                                // takes the repetitions. Durations so far rise 10, 15, 20.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 30,
                                    Duration = 20
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 5,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Duration keeps rising to 25 on the 2.5 crimp at 140 Degrees,
                                // with Sloper2 for 3 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 140,
                                    Duration = 25
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 6,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Duration reaches 30 for minutes 6 to 8, the largest value in the
                                // catalogue. Here the hold is Pinch at 90 Degrees.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 90,
                                    Duration = 30
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 7,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Repetitions rise to 4 for minutes 7 to 9, while the 1.5 crimp is
                                // held at 30 Degrees for 30.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 30,
                                    Duration = 30
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 8,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is Sloper2 at 140 Degrees for 30, followed by the 2.5 crimp
                                // for 4 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 140,
                                    Duration = 30
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 9,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Duration eases to 20 on Pinch at 90 Degrees, and Sloper2 takes 4
                                // repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 90,
                                    Duration = 20
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 10,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Duration returns to 30 on Sloper2 at 30 Degrees, and repetitions
                                // reach 5 on the 2.5 crimp.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 30,
                                    Duration = 30
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 5
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 11,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // ExerciseTypeId 3 appears only in Level 5, minutes 11 to 15,
                                // always as the third exercise. It sets only HoldTypeId and
                                // HoldType, so Degrees, Duration and Repetitions keep whatever
                                // ExerciseType starts them with. That differs from type 2, which
                                // writes Duration = 0 explicitly.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Degrees = 140,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 3
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 3,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5"
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 12,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This three-exercise minute ends with the 2.5 crimp as its
                                // ExerciseTypeId 3 hold; all timed holds in minutes 11 to 15 use
                                // Duration 15.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 3
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 3,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5"
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 13,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Minutes 12 and 13 both end with the 2.5 crimp as the
                                // ExerciseTypeId 3 hold, and every repetition entry in minutes 11
                                // to 15 asks for 3.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 3
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 3,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5"
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 14,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the only ExerciseTypeId 3 entry that uses Pinch
                                // (HoldTypeId 4) instead of a crimp, and Pinch also appears for
                                // repetitions in the same minute.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Degrees = 90,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Repetitions = 3
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 3,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 15,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the last three-exercise minute: Sloper2 at 30 Degrees
                                // for 15, the 2.5 crimp for 3 repetitions, then the 1.5 crimp as
                                // the ExerciseTypeId 3 hold.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Degrees = 30,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 3
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 3,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5"
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 16,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // Pairs resume for minutes 16 to 18. Here Pinch is held at 140
                                // Degrees for 20, with 5 repetitions on the 2.5 crimp.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 140,
                                    Duration = 20
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 2,
                                    HoldType = $"{AppResource.Crimp} 2.5",
                                    Repetitions = 5
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 17,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is Sloper1 at 140 Degrees for 15, then 4 repetitions on the
                                // 3.5 crimp.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 140,
                                    Duration = 15
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 3,
                                    HoldType = $"{AppResource.Crimp} 3.5",
                                    Repetitions = 4
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 18,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // The last timed hold of the catalogue is Pinch at 90 Degrees for
                                // 10, followed by Sloper1 for 3 repetitions.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 4,
                                    HoldType = AppResource.Pinch,
                                    Degrees = 90,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 5,
                                    HoldType = AppResource.Sloper1,
                                    Repetitions = 3
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 19,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This repeats minute 1's 10 repetitions on the 1.5 crimp, in new
                                // instances.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 1,
                                    HoldType = $"{AppResource.Crimp} 1.5",
                                    Repetitions = 10
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        MinuteNumber = 20,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This is the closing Duration-0 entry, on Sloper2 with HoldTypeId
                                // 6, the only level to end on Sloper2.
                                Id = Guid.NewGuid(),
                                ExerciseTypeId = 2,
                                ExerciseType = new ExerciseType
                                {
                                    HoldTypeId = 6,
                                    HoldType = AppResource.Sloper2,
                                    Duration = 0
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Replaces Trains with a new list holding one small training of two contracts and three
        /// exercises. After the call, the five level trainings can no longer be reached through
        /// Trains, though callers that kept the old list still hold it. Calling it twice still
        /// leaves one training, because the list is recreated each time. The first call to this
        /// method also runs the static constructor if nothing has touched the class yet, so the
        /// five levels are built and then dropped.
        /// </summary>
        public static void miniTrain()
        {
            // Assigning a fresh list rather than clearing the existing one is what leaves earlier
            // holders of the previous list unaffected.
            Trains = new List<Training>();
            // Unlike the level trainings, this one sets the numeric Id fields and uses a fixed
            // Name literal instead of AppResource text. It sets neither IsDefaultTraining,
            // MinuteNumber nor HoldTypeId, which keep whatever their classes initialize them to.
            Trains.Add(new Training
            {
                Id = 0,
                IdTraining = Guid.NewGuid(),
                Name = "Tabla contratos - Nivel dificultad 01",
                Sets = 1,
                Contracts = new List<Contract>()
                {
                    new Contract
                    {
                        // The Contract Ids 0 and 1 match, in pairs, the IdContract values 0 and 1
                        // written into their exercises, and IdTrain 0 matches the Training's Id of
                        // 0. These numbers are set by hand, so adding a contract means choosing
                        // the next number and copying it into each of its exercises.
                        Id=0,
                        IdTrain = 0,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // ExerciseType.Id is set to 0 here instead of HoldTypeId, and all
                                // three exercises in this method use 0. The Bar with 2 repetitions
                                // mirrors Level 1's first minute.
                                Id = Guid.NewGuid(),
                                IdContract =0,
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    Id = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 2
                                }
                            }
                        }
                    },
                    new Contract
                    {
                        Id = 1,
                        IdTrain = 0,
                        IdContract = Guid.NewGuid(),
                        Exercises = new List<Exercise>()
                        {
                            new Exercise
                            {
                                // This mirrors Level 1's minute 2: Sloper1 at 180 Degrees for 10,
                                // then the Bar for 2 repetitions, each exercise carrying the
                                // contract number 1.
                                Id = Guid.NewGuid(),
                                IdContract = 1,
                                ExerciseTypeId = 0,
                                ExerciseType = new ExerciseType
                                {
                                    Id = 0,
                                    HoldType = AppResource.Sloper1,
                                    Degrees = 180,
                                    Duration = 10
                                }
                            },
                            new Exercise
                            {

                                Id = Guid.NewGuid(),
                                IdContract = 1,
                                ExerciseTypeId = 1,
                                ExerciseType = new ExerciseType
                                {
                                    Id = 0,
                                    HoldType = AppResource.Bar,
                                    Repetitions = 2
                                }
                            }
                        }
                    }
                }
            });

        }

    }
}
