/*
 * Builds a fresh set of LiveCharts pie series from a list of reference strings, one series per
 * reference, and hands that set to a pie chart. ChartLoaderProducts, at the end, fills pcProducts
 * from the products through PieSlices, one Datasource.GetClassificationCount a product, into
 * PieCollsProducts. ChartLoaderPriority fills pcPriority. It picks a branch by the list's size,
 * calls Datasource.GetEscalationCount once per reference in list order, and stores the finished
 * SeriesCollection in PieCollsPriority. It then assigns that collection to the chart and points the
 * window's DataContext at the window itself. PieCollsPriority is the state shared between the build
 * step and the chart, and every call overwrites it. Both methods write to WPF controls, so they
 * must run on the window's dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;

namespace Norvinex
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the pie from scratch on every call, and no series from an earlier call is
        /// reused or merged. References must not be null: its Count is read before anything else,
        /// so a null list throws NullReferenceException there. The list is only read, never
        /// modified or stored. Sizes 1 through 20 each have their own branch. Any other size,
        /// including an empty list, gets one series a reference from PieSlices, as the product pie does.
        /// </summary>
        public void ChartLoaderPriority(List<string> References)
        {
            // The tests run top to bottom and at most one branch executes, so a list of n entries
            // passes through n comparisons before its block is reached. With a single reference
            // the lone series takes the whole circle whatever its count. A count of 7, for
            // example, gives 7/7 = 100 percent, a full 360 degree disc labelled 7. Only the label,
            // not the slice, tells the user the actual number in this case.
            if (References.Count == 1)
            {
                // The right-hand side is one complete collection initializer, so every series and
                // every data source call is finished before PieCollsPriority is written. If
                // GetEscalationCount throws for any reference, the assignment never happens and
                // the exception leaves the method. In that case this call changes none of
                // PieCollsPriority, pcPriority.Series or DataContext.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Title takes the reference string exactly as given, with no trimming or
                    // formatting, and LiveCharts uses a series' Title as its name in the legend
                    // and tooltip when the chart shows them. The title and the value lookup both
                    // use index 0, which keeps a name paired with the slice it labels. Every
                    // series in every branch follows this same-index rule.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 2)
            {
                // Two references give two slices whose angles are each count's share of the sum.
                // For counts 3 and 1 the sum is 4, so the first slice is 3/4 = 75 percent (270
                // degrees) and the second is 1/4 = 25 percent (90 degrees). Equal counts such as 5
                // and 5 split the circle into two 180 degree halves.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // C# evaluates collection initializer elements in source order, so
                    // GetEscalationCount runs for References[0] first and only then for
                    // References[1]. The series are added to the collection in that same order. As
                    // a result the chart's series order always equals the order of the incoming
                    // list.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }

            };
            }
            else if (References.Count == 3)
            {
                // Three slices. Counts 6, 3 and 1, for example, sum to 10, giving shares of 60, 30
                // and 10 percent, which are 216, 108 and 36 degrees. The three angles always add
                // back to 360, because each one is its count divided by the same total.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Each PieSeries wraps exactly one ObservableValue in its ChartValues, so
                    // every reference maps to a single slice and a single series entry of its own.
                    // Title, values and DataLabels are the only properties set. Everything else,
                    // such as fill colour and label format, stays at LiveCharts defaults.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 4)
            {
                // Four slices. With equal counts of 5, 5, 5 and 5 the total is 20, and each slice
                // is 5/20 = 25 percent, a 90 degree quarter. If one count rises to 10 the total
                // becomes 25. That slice then grows to 40 percent (144 degrees), while each of the
                // other three shrinks to 20 percent (72 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // The guard Count == 4 guarantees that indexes 0 through 3 exist, so none of
                    // the index reads in this block can go out of range. That guarantee holds only
                    // while two conditions are kept. Each block must list exactly as many series
                    // as its branch's count, and every index in it must stay between 0 and that
                    // count minus one.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 5)
            {
                // Five slices. Counts 4, 3, 2, 1 and 0, for example, sum to 10, so the angles are
                // 144, 108, 72, 36 and 0 degrees. A reference whose count is 0 still gets a
                // series, a title and a position among the series. Its slice, however, covers no
                // part of the circle.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // ObservableValue raises a change notification when its Value is set, and
                    // LiveCharts listens for that to redraw a point. Nothing in this method
                    // updates a value after it is built. Each count is read exactly once, at the
                    // moment of the call, and stored in a brand-new ObservableValue.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 6)
            {
                // Six slices. Six equal counts of 2 total 12, so every slice is 2/12, one sixth of
                // the circle or 60 degrees. Doubling every count to 4 leaves the angles unchanged,
                // because only each count's share of the total sets an angle. The labels, though,
                // change from 2 to 4.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Whatever GetEscalationCount returns is passed straight to the
                    // ObservableValue constructor, which stores a double, so a whole-number count
                    // such as 12 is held as 12.0. No rounding, scaling or clamping happens between
                    // the data source and the chart. The returned number is exactly what sizes and
                    // labels the slice.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 7)
            {
                // Seven slices. Assigning a new SeriesCollection replaces the reference held in
                // PieCollsPriority; the collection from the previous call is not cleared or edited, just
                // no longer held there. For counts 7, 6, 5, 4, 3, 2 and 1 the sum is 28. The
                // largest slice is 7/28 = 25 percent (90 degrees), and the smallest is 1/28, about
                // 3.6 percent (about 12.9 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // DataLabels = true makes LiveCharts draw a label on each slice. No LabelPoint
                    // is set, so the label shows the point's value, which is the escalation count
                    // itself rather than a percentage. Every series in every branch sets this
                    // flag, so all slices are labelled the same way.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 8)
            {
                // Eight slices. Take one dominant reference: counts 8, 1, 1, 1, 1, 1, 1 and 1 sum
                // to 15. The first slice is 8/15, about 53.3 percent (192 degrees), and each of
                // the other seven is 1/15, about 6.7 percent (24 degrees). The check 192 + 7 × 24
                // = 360 confirms the shares fill the circle.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // GetEscalationCount is called synchronously on the thread that runs this
                    // method. Because the method also writes pcPriority.Series and DataContext, that
                    // thread must be the window's UI thread. All eight calls therefore finish one
                    // after another before the chart changes, and the window does not process
                    // input or repaint while they run.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
            };
            }

            else if (References.Count == 9)
            {
                // Nine slices. Each call of ChartLoaderPriority queries the data source once per
                // reference, nine times here, and nothing is cached between calls. Calling the
                // method again with the same list queries all nine again. Nine equal counts give
                // slices of 360 / 9 = 40 degrees each.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Titles are not checked for uniqueness. If References held the same string at
                    // two positions, both series would carry that title, both would show that
                    // reference's count, and the pie would count it twice. Take a repeated
                    // reference with count 2 and another reference with count 4: the total is 2 +
                    // 2 + 4 = 8. The repeated reference then covers 4/8 = 50 percent, spread
                    // across two slices.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 10)
            {
                // Ten slices. Counts 1 through 10 sum to 55. The slice for 10 is 10/55, about 18.2
                // percent or 65.5 degrees, and the slice for 1 is 1/55, about 1.8 percent or 6.5
                // degrees. The slices keep the list's order and are not sorted by size.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // References[0] is read twice in this series, once for Title and once for the
                    // count lookup, and both reads return the same string because the method does
                    // not change the list. Using the same index in both places is what ties each
                    // label to its own number. An index that differs between the two reads would
                    // draw one reference's count under another reference's name.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 11)
            {
                // Eleven slices. Take ten references at 3 and one at 30: the total is 60. The
                // large one covers 30/60 = 50 percent (180 degrees), and each small one covers
                // 3/60 = 5 percent (18 degrees). Half the circle is therefore split into ten thin
                // slices.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // No Fill is set on any series, so LiveCharts colours each one from its
                    // default colour sequence by the series' position. Because every branch starts
                    // at index 0 and counts up by one, the first reference always receives the
                    // first colour, whatever the list's size. Reordering References therefore
                    // changes which colour a given reference gets, even when its count is
                    // unchanged.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 12)
            {
                // Twelve slices. With twelve equal counts each slice is 30 degrees. Now take
                // eleven references at 1 and one at 13: the total is 24. The large slice is 13/24,
                // about 54.2 percent (195 degrees), and each small one is 1/24 (15 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // The Count test for this branch and the index reads in its block are tied
                    // together: Count == 12 admits exactly indexes 0 to 11. References[11] is the
                    // last valid read. An index of 12 here would make List<T> throw
                    // ArgumentOutOfRangeException, which would stop the method before PieCollsPriority is
                    // set.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 13)
            {
                // Thirteen slices. Counts 13, 12, and so on down to 1 sum to 91 (13 × 14 / 2). The
                // first slice is 13/91, about 14.3 percent (about 51.4 degrees). The last slice is
                // 1/91, about 1.1 percent (about 4.0 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // The thirteen series are gathered into one collection first and handed to the
                    // chart in a single assignment afterwards. Because of this, the chart never
                    // shows a half-built pie. It switches from the previous set of slices to all
                    // thirteen new ones at once.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 14)
            {
                // Fourteen slices. Take seven references at 3 and seven at 1: the total is 28.
                // Each 3 covers 3/28, about 10.7 percent (about 38.6 degrees), and each 1 covers
                // 1/28, about 3.6 percent (about 12.9 degrees). Together the 3s take 21/28 = 75
                // percent of the circle.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // ObservableValue is one of the point types LiveCharts can plot without extra
                    // configuration. That is why the SeriesCollection is created with no mapper or
                    // configuration argument. Each value maps to a slice directly from its single
                    // number.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 15)
            {
                // Fifteen slices, where an equal share is 360 / 15 = 24 degrees. For fifteen
                // references at 2 each the total is 30, so every slice is 2/30 = 1/15 of the
                // circle and every label reads 2. Each call on this path allocates fifteen new
                // PieSeries, fifteen ChartValues and fifteen ObservableValue objects.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Because the count is held as a double, any whole number up to 2^53 is stored
                    // exactly, so the label shows the same integer the data source produced. The
                    // slice angle, by contrast, is a fraction of the total and is generally not a
                    // whole number of degrees.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 16)
            {
                // Sixteen slices. Equal counts give 360 / 16 = 22.5 degrees each. Take fifteen
                // references at 1 and one at 45: the total is 60. The outlier covers 45/60 = 75
                // percent (270 degrees), and the other fifteen share the remaining quarter at 6
                // degrees each.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // Title stores the string taken from the list at this moment. Replacing that
                    // list entry later does not retitle the slice, because strings are immutable
                    // and the series keeps its own reference to the string it was given.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[15],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[15]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 17)
            {
                // Seventeen slices. Equal counts give 360 / 17, about 21.2 degrees each, a share
                // that is not a whole number of degrees. Take one reference at 17 and sixteen at
                // 1: the total is 33. The first slice is then 17/33, about 51.5 percent (about
                // 185.5 degrees), and each small one is about 10.9 degrees.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // The lookup and the label use the same element, References[0], so the text
                    // shown for a slice is always the exact key that was passed to
                    // GetEscalationCount for it. The two cannot drift apart within a single call.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[15],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[15]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[16],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[16]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 18)
            {
                // Eighteen slices, 20 degrees each when the counts are equal. Now let the counts
                // alternate 2 and 1 across the eighteen references: the total is 27. Each 2 is
                // 2/27, about 26.7 degrees, and each 1 is 1/27, about 13.3 degrees.
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // No try or catch surrounds these eighteen calls. A failure in the data source
                    // for the last reference therefore discards the seventeen counts already read,
                    // along with the series built from them. Those results were held only inside
                    // the unfinished initializer and never reached PieCollsPriority.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[15],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[15]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[16],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[16]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[17],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[17]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 19)
            {
                // Nineteen slices. Equal counts give 360 / 19, about 18.9 degrees each. Take
                // eighteen references at 1 and one at 2: the total is 20. The 2 covers 2/20 = 10
                // percent (36 degrees), and each 1 covers 1/20 = 5 percent (18 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // References[0] is built here exactly as in the single-reference branch. A
                    // list's first slice is therefore constructed the same way whatever the list's
                    // length. The branches differ only in how many series follow it.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[15],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[15]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[16],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[16]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[17],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[17]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[18],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[18]))
                    },
                    DataLabels = true
                }
            };
            }
            else if (References.Count == 20)
            {
                // Twenty slices, the longest list written out slice by slice. With equal counts each
                // slice is 18 degrees. Counts 1 through 20 sum to 210, so the slice for 20 is 20/210,
                // about 9.5 percent (about 34.3 degrees), and the slice for 1 is 1/210, about 0.5
                // percent (about 1.7 degrees).
                PieCollsPriority = new SeriesCollection
            {
                new PieSeries
                {
                    // This block makes twenty data source calls, the most of any written-out branch,
                    // and all of them finish before the chart changes. The calls run one by one with no
                    // batching. The time spent in the method therefore grows with the number of
                    // references.
                    Title = References[0],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[0]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[1],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[1]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[2],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[2]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[3],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[3]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[4],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[4]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[5],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[5]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[6],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[6]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[7],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[7]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[8],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[8]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[9],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[9]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[10],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[10]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[11],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[11]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[12],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[12]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[13],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[13]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[14],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[14]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[15],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[15]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[16],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[16]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[17],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[17]))
                    },
                    DataLabels = true
                }
,new PieSeries
                {
                    Title = References[18],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[18]))
                    },
                    DataLabels = true
                },new PieSeries
                {
                    Title = References[19],
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Datasource.GetEscalationCount(References[19]))
                    },
                    DataLabels = true
                }
            };
            }
            else
            {
                PieCollsPriority = PieSlices(References, Datasource.GetEscalationCount);
            }
            // Runs after every path through the chain, and the chart gets the collection just
            // built. Writing the control's Series directly means the chart picks up the new slices
            // without depending on any binding to PieCollsPriority.
            pcPriority.Series = PieCollsPriority;
            // Makes bindings in the window's markup resolve against the window object, so binding
            // paths name the window's own public properties. The first call sets this value. Later
            // calls assign the same object again, which WPF does not treat as a property change,
            // so this line does not re-evaluate bindings on those calls.
            this.DataContext = this;


        }

        /// <summary>
        /// The product pie: one series a product, titled with the product and holding its issue
        /// count, in list order.
        /// </summary>
        public void ChartLoaderProducts(List<string> References)
        {
            PieCollsProducts = PieSlices(References, Datasource.GetClassificationCount);
            pcProducts.Series = PieCollsProducts;
        }

        /// <summary>
        /// One series a reference, titled with it and holding its count, in list order.
        /// </summary>
        private SeriesCollection PieSlices(List<string> References, Func<string, int> Count)
        {
            SeriesCollection Slices = new SeriesCollection();
            foreach (string Reference in References)
            {
                Slices.Add(new PieSeries
                {
                    Title = Reference,
                    Values = new ChartValues<ObservableValue>
                    {
                        new ObservableValue(Count(Reference))
                    },
                    DataLabels = true
                });
            }
            return Slices;
        }
    }
}
