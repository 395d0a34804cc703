/*
 * Tracks which report sections have been fully received across several parallel item streams. Each
 * worker reads the section_id of its items through a compiled accessor cached per type, and marks
 * a section ready once its stream moves to a different id. GetReadySections merges the ready
 * sections of all workers and returns, in ascending order, those below every worker's highest seen
 * section.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.ResourceCollection;

namespace Cyleno.Reporter.CachingService.Collector
{
    internal class ReportItemDownloadedSectionCalculator : IDataItemProcessor
    {
        /// <summary>
        /// The cache is static, so each item type compiles its accessor once; types without the
        /// property are cached as null.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Func<object, int?>> SectionReaders = new();

        private Type _type;
        private ILogger _logger;
        private readonly List<ReportItemDownloadedSectionCalculatorWorker> _workers;

        public ReportItemDownloadedSectionCalculator(Type itemType, ILogger logger)
        {
            _type = itemType;
            _logger = logger;
            _workers = new List<ReportItemDownloadedSectionCalculatorWorker>();
        }

        /// <summary>
        /// Each worker is kept so that GetReadySections can weigh its progress.
        /// </summary>
        public IDataItemProcessorWorker CreateWorker()
        {
            var worker = new ReportItemDownloadedSectionCalculatorWorker(_type, _logger);
            _workers.Add(worker);
            return worker;
        }

        /// <summary>
        /// Scanning stops at the first section that reaches any worker's MaxKnownSection, since
        /// that worker may still be sending it. For example, worker A has ready {1,2} and max 3,
        /// and worker B has ready {1} and max 2. Section 1 passes both, but section 2 meets B's
        /// max, so the result is [1]. A worker that has processed nothing has max 0 and holds back
        /// every non-negative section.
        /// </summary>
        public IReadOnlyCollection<int> GetReadySections()
        {
            var knownSections = _workers
                .SelectMany(x => x.ReadySections)
                .Order()
                .ToHashSet();
            
            var allCompleted = false;
            var result = new List<int>();
            foreach (var section in knownSections)
            {
                foreach (var worker in _workers)
                {
                    // Found section where max known section is less.
                    // This section is not completed fully.
                    if (section >= worker.MaxKnownSection)
                    {
                        allCompleted = true;
                        break;
                    }
                }
                if (allCompleted)
                {
                    break;
                }
                // Special section is controlled by parent.
                if (section != int.MaxValue)
                {
                    result.Add(section);
                }
            }
            return result;
        }

        private class ReportItemDownloadedSectionCalculatorWorker : IDataItemProcessorWorker
        {
            private readonly ILogger _logger;
            private readonly Func<object, int?> _sectionIdReader;
            private int? _previousSectionId;
            private int? _currentSectionId;
            
            public int MaxKnownSection { get; private set; }
            public ConcurrentBag<int> ReadySections { get; } = new();

            public ReportItemDownloadedSectionCalculatorWorker(Type itemType, ILogger logger)
            {
                _logger = logger;
                _sectionIdReader = SectionReaders.GetOrAdd(itemType, _ => CreateSectionIdReader(itemType));
            }

            /// <summary>
            /// Items are expected in runs of equal section_id. A repeated id returns early, while a
            /// change of id marks the previous section ready and raises MaxKnownSection. For
            /// example, ids 1,1,2 leave max 2 and ready {1}, and section 2 waits for another id or
            /// for EndOfItems.
            /// </summary>
            public void Process(object item)
            {
                // Item types without a section_id property are ignored, so their worker only ever
                // reports the end sentinel.
                if (_sectionIdReader == null)
                {
                    return;
                }

                _currentSectionId = _sectionIdReader(item);
                if (_currentSectionId == _previousSectionId)
                {
                    return;
                }

                if (_currentSectionId != null)
                {
                    MaxKnownSection = Math.Max(MaxKnownSection, _currentSectionId.Value);
                }

                if (_previousSectionId != null)
                {
                    AddSectionId(_previousSectionId.Value);
                }

                _previousSectionId = _currentSectionId;
                
                _logger.LogDebug("Worker {Id}. Max known section: {Max}, completed sections: [{Completed}]",
                    GetHashCode(), MaxKnownSection, string.Join(", ", ReadySections));
            }

            /// <summary>
            /// The check skips duplicates when an id returns after another one, as in 1,2,1.
            /// </summary>
            private void AddSectionId(int value)
            {
                if (!ReadySections.Contains(value))
                {
                    ReadySections.Add(value);
                }
            }

            public void EndOfItems()
            {
                if (_currentSectionId != null)
                {
                    AddSectionId(_currentSectionId.Value);
                }
                AddSectionId(int.MaxValue);
                // Raising the max to int.MaxValue means this worker no longer holds back any
                // section.
                MaxKnownSection = Math.Max(MaxKnownSection, int.MaxValue);
            }
            
            private static Func<object, int?>? CreateSectionIdReader(Type type)
            {
                var property = type.GetProperty(nameof(IReportItemWithSectionId.section_id));
                if (property == null || property.DeclaringType == null)
                {
                    return null;
                }

                var instance = Expression.Parameter(typeof(object), "instance");
                // The boxed item is cast to the declaring type, the property is read, and the
                // result is converted to int?, so an int property fits the return type.
                var body = Expression.Convert(
                    Expression.Property(Expression.TypeAs(instance, property.DeclaringType), property),
                    typeof(int?));
                return Expression.Lambda<Func<object, int?>>(body, instance).Compile();
            }
        }
    }
}
