/*
 * Turns each performance, resource-pool, vApp and inventory-search operation into a call on the
 * WCF channel held by the ClientBase base class, so callers work with plain arguments instead of
 * message objects. Two shapes recur: some operations travel as a request object built from the
 * arguments, answered by a response object whose returnval field is unwrapped before it reaches
 * the caller, while others hand their arguments straight to base.Channel. Each operation has a
 * blocking form and a Begin/End pair; End must be given the IAsyncResult its Begin returned. The
 * only shared state is the base class's channel, and exceptions from it are not caught here.
 */
namespace EvteTo.Vim25Api {
    using System;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Starts the available-metric query asynchronously: the five arguments are packed into one
        /// QueryAvailablePerfMetricRequest and handed to the request-taking Begin overload, whose
        /// IAsyncResult the caller later passes to EndQueryAvailablePerfMetric.
        /// </summary>
        public System.IAsyncResult BeginQueryAvailablePerfMetric(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, System.DateTime endTime, int intervalId, System.AsyncCallback callback, object asyncState) {
            // A fresh request object per call, so concurrent calls never share one; the DateTime
            // and int values are copied in as they are, with no check that beginTime precedes
            // endTime.
            QueryAvailablePerfMetricRequest inValue = new QueryAvailablePerfMetricRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            inValue.intervalId = intervalId;
            // The cast to VimPortType is required because the request-taking overload is an
            // explicit interface member, reachable only through the interface type; callback and
            // asyncState pass through untouched for the channel to use when the call completes.
            return ((VimPortType)(this)).BeginQueryAvailablePerfMetric(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from default IntelliSense listings,
        /// steering callers toward the public overload that returns the unwrapped array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryAvailablePerfMetricResponse VimPortType.EndQueryAvailablePerfMetric(System.IAsyncResult result) {
            // Completes the channel-level call and yields the whole response message, so it must
            // receive the IAsyncResult from the matching Begin call.
            return base.Channel.EndQueryAvailablePerfMetric(result);
        }
        
        /// <summary>
        /// Public completion method: finishes the call through the explicit member and returns just
        /// the PerfMetricId array carried in the response.
        /// </summary>
        public EvteTo.Vim25Api.PerfMetricId[] EndQueryAvailablePerfMetric(System.IAsyncResult result) {
            QueryAvailablePerfMetricResponse retVal = ((VimPortType)(this)).EndQueryAvailablePerfMetric(result);
            // Only returnval is taken from the response; whatever it holds, including null, is
            // returned without inspection.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfCounterResponse VimPortType.QueryPerfCounter(EvteTo.Vim25Api.QueryPerfCounterRequest request) {
            return base.Channel.QueryPerfCounter(request);
        }
        
        /// <summary>
        /// Blocking call that sends counterId as one request and returns the matching
        /// PerfCounterInfo array from the response.
        /// </summary>
        public EvteTo.Vim25Api.PerfCounterInfo[] QueryPerfCounter(EvteTo.Vim25Api.ManagedObjectReference _this, int[] counterId) {
            EvteTo.Vim25Api.QueryPerfCounterRequest inValue = new EvteTo.Vim25Api.QueryPerfCounterRequest();
            inValue._this = _this;
            // The caller's array reference is stored in the request as is, not copied.
            inValue.counterId = counterId;
            // Goes through the explicit interface member rather than base.Channel directly, so
            // both the public and the message-level paths end at the same channel call.
            EvteTo.Vim25Api.QueryPerfCounterResponse retVal = ((VimPortType)(this)).QueryPerfCounter(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPerfCounter(EvteTo.Vim25Api.QueryPerfCounterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPerfCounter(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous twin of QueryPerfCounter: the same request is built, but control returns at
        /// once with an IAsyncResult instead of the counters.
        /// </summary>
        public System.IAsyncResult BeginQueryPerfCounter(EvteTo.Vim25Api.ManagedObjectReference _this, int[] counterId, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryPerfCounterRequest inValue = new EvteTo.Vim25Api.QueryPerfCounterRequest();
            inValue._this = _this;
            inValue.counterId = counterId;
            // Completion is reported through callback with asyncState attached; the counters
            // themselves are only available from EndQueryPerfCounter.
            return ((VimPortType)(this)).BeginQueryPerfCounter(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfCounterResponse VimPortType.EndQueryPerfCounter(System.IAsyncResult result) {
            // Finishes the channel-level call; passing an IAsyncResult from another operation's
            // Begin is left for the channel to reject.
            return base.Channel.EndQueryPerfCounter(result);
        }
        
        /// <summary>
        /// Completes BeginQueryPerfCounter and unwraps the response so the caller receives the same
        /// array type as the blocking call.
        /// </summary>
        public EvteTo.Vim25Api.PerfCounterInfo[] EndQueryPerfCounter(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryPerfCounterResponse retVal = ((VimPortType)(this)).EndQueryPerfCounter(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfCounterByLevelResponse VimPortType.QueryPerfCounterByLevel(EvteTo.Vim25Api.QueryPerfCounterByLevelRequest request) {
            return base.Channel.QueryPerfCounterByLevel(request);
        }
        
        /// <summary>
        /// Blocking query that wraps the single level integer in a request and returns the
        /// PerfCounterInfo array from the response.
        /// </summary>
        public EvteTo.Vim25Api.PerfCounterInfo[] QueryPerfCounterByLevel(EvteTo.Vim25Api.ManagedObjectReference _this, int level) {
            EvteTo.Vim25Api.QueryPerfCounterByLevelRequest inValue = new EvteTo.Vim25Api.QueryPerfCounterByLevelRequest();
            inValue._this = _this;
            // The level is forwarded unchanged; no range check happens on this side, so 0,
            // negative or large values reach the channel as given.
            inValue.level = level;
            EvteTo.Vim25Api.QueryPerfCounterByLevelResponse retVal = ((VimPortType)(this)).QueryPerfCounterByLevel(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPerfCounterByLevel(EvteTo.Vim25Api.QueryPerfCounterByLevelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPerfCounterByLevel(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of QueryPerfCounterByLevel; it builds the same two-field request and
        /// returns immediately.
        /// </summary>
        public System.IAsyncResult BeginQueryPerfCounterByLevel(EvteTo.Vim25Api.ManagedObjectReference _this, int level, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryPerfCounterByLevelRequest inValue = new EvteTo.Vim25Api.QueryPerfCounterByLevelRequest();
            inValue._this = _this;
            inValue.level = level;
            return ((VimPortType)(this)).BeginQueryPerfCounterByLevel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfCounterByLevelResponse VimPortType.EndQueryPerfCounterByLevel(System.IAsyncResult result) {
            return base.Channel.EndQueryPerfCounterByLevel(result);
        }
        
        /// <summary>
        /// Pairs with BeginQueryPerfCounterByLevel and returns only returnval from the response.
        /// </summary>
        public EvteTo.Vim25Api.PerfCounterInfo[] EndQueryPerfCounterByLevel(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryPerfCounterByLevelResponse retVal = ((VimPortType)(this)).EndQueryPerfCounterByLevel(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfResponse VimPortType.QueryPerf(EvteTo.Vim25Api.QueryPerfRequest request) {
            return base.Channel.QueryPerf(request);
        }
        
        /// <summary>
        /// Sends every PerfQuerySpec in one request and returns a PerfEntityMetricBase array; for
        /// example, a two-element querySpec travels as that same two-element array inside
        /// QueryPerfRequest, and the result is whatever array the response carries.
        /// </summary>
        public EvteTo.Vim25Api.PerfEntityMetricBase[] QueryPerf(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfQuerySpec[] querySpec) {
            EvteTo.Vim25Api.QueryPerfRequest inValue = new EvteTo.Vim25Api.QueryPerfRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            // Routed through the explicit member so this overload and the message-level one share
            // a single channel call.
            EvteTo.Vim25Api.QueryPerfResponse retVal = ((VimPortType)(this)).QueryPerf(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryPerf(EvteTo.Vim25Api.QueryPerfRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPerf(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of QueryPerf; the querySpec array is stored in the request by
        /// reference and sent when the channel starts the call.
        /// </summary>
        public System.IAsyncResult BeginQueryPerf(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfQuerySpec[] querySpec, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryPerfRequest inValue = new EvteTo.Vim25Api.QueryPerfRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            return ((VimPortType)(this)).BeginQueryPerf(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryPerfResponse VimPortType.EndQueryPerf(System.IAsyncResult result) {
            return base.Channel.EndQueryPerf(result);
        }
        
        /// <summary>
        /// Completes BeginQueryPerf and returns the metric array taken from the response.
        /// </summary>
        public EvteTo.Vim25Api.PerfEntityMetricBase[] EndQueryPerf(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryPerfResponse retVal = ((VimPortType)(this)).EndQueryPerf(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike the query methods above, this operation takes its arguments directly on the
        /// channel: no request object is built and the channel's return value is passed back
        /// untouched.
        /// </summary>
        public EvteTo.Vim25Api.PerfCompositeMetric QueryPerfComposite(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfQuerySpec querySpec) {
            return base.Channel.QueryPerfComposite(_this, querySpec);
        }
        
        /// <summary>
        /// Starts the composite query; its single PerfQuerySpec goes straight to the channel
        /// together with callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginQueryPerfComposite(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfQuerySpec querySpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPerfComposite(_this, querySpec, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the composite query and returns the channel's result as it is.
        /// </summary>
        public EvteTo.Vim25Api.PerfCompositeMetric EndQueryPerfComposite(System.IAsyncResult result) {
            return base.Channel.EndQueryPerfComposite(result);
        }
        
        /// <summary>
        /// Fire-and-wait call with no result: it blocks until the channel returns, and any fault
        /// surfaces as an exception from base.Channel.
        /// </summary>
        public void CreatePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfInterval intervalId) {
            base.Channel.CreatePerfInterval(_this, intervalId);
        }
        
        /// <summary>
        /// Asynchronous start of interval creation; only the IAsyncResult comes back.
        /// </summary>
        public System.IAsyncResult BeginCreatePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfInterval intervalId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreatePerfInterval(_this, intervalId, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult from BeginCreatePerfInterval to finish the call and
        /// let any failure surface.
        /// </summary>
        public void EndCreatePerfInterval(System.IAsyncResult result) {
            base.Channel.EndCreatePerfInterval(result);
        }
        
        /// <summary>
        /// The samplePeriod integer is passed straight to the channel with no validation here.
        /// </summary>
        public void RemovePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, int samplePeriod) {
            base.Channel.RemovePerfInterval(_this, samplePeriod);
        }
        
        /// <summary>
        /// Asynchronous start of interval removal, forwarded as is.
        /// </summary>
        public System.IAsyncResult BeginRemovePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, int samplePeriod, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemovePerfInterval(_this, samplePeriod, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes removal; returning normally is the only success signal since the operation has
        /// no result.
        /// </summary>
        public void EndRemovePerfInterval(System.IAsyncResult result) {
            base.Channel.EndRemovePerfInterval(result);
        }
        
        /// <summary>
        /// Blocking update that hands the PerfInterval object to the channel without copying or
        /// checking it.
        /// </summary>
        public void UpdatePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfInterval interval) {
            base.Channel.UpdatePerfInterval(_this, interval);
        }
        
        /// <summary>
        /// Asynchronous start of the interval update.
        /// </summary>
        public System.IAsyncResult BeginUpdatePerfInterval(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerfInterval interval, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdatePerfInterval(_this, interval, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginUpdatePerfInterval; the call yields no value.
        /// </summary>
        public void EndUpdatePerfInterval(System.IAsyncResult result) {
            base.Channel.EndUpdatePerfInterval(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateCounterLevelMappingResponse VimPortType.UpdateCounterLevelMapping(EvteTo.Vim25Api.UpdateCounterLevelMappingRequest request) {
            return base.Channel.UpdateCounterLevelMapping(request);
        }
        
        /// <summary>
        /// Packs the mapping array into a request and waits for the reply; the response carries
        /// nothing the caller receives, so the method returns void.
        /// </summary>
        public void UpdateCounterLevelMapping(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerformanceManagerCounterLevelMapping[] counterLevelMap) {
            EvteTo.Vim25Api.UpdateCounterLevelMappingRequest inValue = new EvteTo.Vim25Api.UpdateCounterLevelMappingRequest();
            inValue._this = _this;
            // The caller's array is placed in the request by reference.
            inValue.counterLevelMap = counterLevelMap;
            ((VimPortType)(this)).UpdateCounterLevelMapping(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateCounterLevelMapping(EvteTo.Vim25Api.UpdateCounterLevelMappingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateCounterLevelMapping(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateCounterLevelMapping; builds the same request and returns an
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateCounterLevelMapping(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PerformanceManagerCounterLevelMapping[] counterLevelMap, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateCounterLevelMappingRequest inValue = new EvteTo.Vim25Api.UpdateCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counterLevelMap = counterLevelMap;
            return ((VimPortType)(this)).BeginUpdateCounterLevelMapping(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateCounterLevelMappingResponse VimPortType.EndUpdateCounterLevelMapping(System.IAsyncResult result) {
            return base.Channel.EndUpdateCounterLevelMapping(result);
        }
        
        /// <summary>
        /// Finishes the update and discards the response; still needed so that completion happens
        /// and failures are raised.
        /// </summary>
        public void EndUpdateCounterLevelMapping(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateCounterLevelMapping(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ResetCounterLevelMappingResponse VimPortType.ResetCounterLevelMapping(EvteTo.Vim25Api.ResetCounterLevelMappingRequest request) {
            return base.Channel.ResetCounterLevelMapping(request);
        }
        
        /// <summary>
        /// Wraps the counters array in a request, waits for the channel, and drops the response.
        /// </summary>
        public void ResetCounterLevelMapping(EvteTo.Vim25Api.ManagedObjectReference _this, int[] counters) {
            EvteTo.Vim25Api.ResetCounterLevelMappingRequest inValue = new EvteTo.Vim25Api.ResetCounterLevelMappingRequest();
            inValue._this = _this;
            // The counters array is sent as given, including when it is empty or null.
            inValue.counters = counters;
            ((VimPortType)(this)).ResetCounterLevelMapping(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginResetCounterLevelMapping(EvteTo.Vim25Api.ResetCounterLevelMappingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetCounterLevelMapping(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of ResetCounterLevelMapping with the same two-field request.
        /// </summary>
        public System.IAsyncResult BeginResetCounterLevelMapping(EvteTo.Vim25Api.ManagedObjectReference _this, int[] counters, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.ResetCounterLevelMappingRequest inValue = new EvteTo.Vim25Api.ResetCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counters = counters;
            return ((VimPortType)(this)).BeginResetCounterLevelMapping(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ResetCounterLevelMappingResponse VimPortType.EndResetCounterLevelMapping(System.IAsyncResult result) {
            return base.Channel.EndResetCounterLevelMapping(result);
        }
        
        /// <summary>
        /// Ends the reset; the response is ignored and only exceptions report failure.
        /// </summary>
        public void EndResetCounterLevelMapping(System.IAsyncResult result) {
            ((VimPortType)(this)).EndResetCounterLevelMapping(result);
        }
        
        /// <summary>
        /// Direct pass-through: both arguments go to the channel and its DatabaseSizeEstimate is
        /// returned unchanged.
        /// </summary>
        public EvteTo.Vim25Api.DatabaseSizeEstimate EstimateDatabaseSize(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatabaseSizeParam dbSizeParam) {
            return base.Channel.EstimateDatabaseSize(_this, dbSizeParam);
        }
        
        /// <summary>
        /// Asynchronous start of the size estimate, forwarded directly.
        /// </summary>
        public System.IAsyncResult BeginEstimateDatabaseSize(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatabaseSizeParam dbSizeParam, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEstimateDatabaseSize(_this, dbSizeParam, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the estimate produced by the call begun in BeginEstimateDatabaseSize.
        /// </summary>
        public EvteTo.Vim25Api.DatabaseSizeEstimate EndEstimateDatabaseSize(System.IAsyncResult result) {
            return base.Channel.EndEstimateDatabaseSize(result);
        }
        
        /// <summary>
        /// Blocking pass-through that sends the name and ResourceConfigSpec together in one channel
        /// call.
        /// </summary>
        public void UpdateConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec config) {
            base.Channel.UpdateConfig(_this, name, config);
        }
        
        /// <summary>
        /// Asynchronous start of the configuration update.
        /// </summary>
        public System.IAsyncResult BeginUpdateConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec config, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateConfig(_this, name, config, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the update; no value is returned.
        /// </summary>
        public void EndUpdateConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateConfig(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveIntoResourcePoolResponse VimPortType.MoveIntoResourcePool(EvteTo.Vim25Api.MoveIntoResourcePoolRequest request) {
            return base.Channel.MoveIntoResourcePool(request);
        }
        
        /// <summary>
        /// Wraps the target and the list of references in a request; the response is not returned
        /// to the caller.
        /// </summary>
        public void MoveIntoResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] list) {
            EvteTo.Vim25Api.MoveIntoResourcePoolRequest inValue = new EvteTo.Vim25Api.MoveIntoResourcePoolRequest();
            inValue._this = _this;
            // The reference array is stored as is, so its order is the order sent.
            inValue.list = list;
            ((VimPortType)(this)).MoveIntoResourcePool(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginMoveIntoResourcePool(EvteTo.Vim25Api.MoveIntoResourcePoolRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveIntoResourcePool(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of MoveIntoResourcePool built on the same request shape.
        /// </summary>
        public System.IAsyncResult BeginMoveIntoResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.MoveIntoResourcePoolRequest inValue = new EvteTo.Vim25Api.MoveIntoResourcePoolRequest();
            inValue._this = _this;
            inValue.list = list;
            return ((VimPortType)(this)).BeginMoveIntoResourcePool(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.MoveIntoResourcePoolResponse VimPortType.EndMoveIntoResourcePool(System.IAsyncResult result) {
            return base.Channel.EndMoveIntoResourcePool(result);
        }
        
        /// <summary>
        /// Finishes the move and discards the response message.
        /// </summary>
        public void EndMoveIntoResourcePool(System.IAsyncResult result) {
            ((VimPortType)(this)).EndMoveIntoResourcePool(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateChildResourceConfigurationResponse VimPortType.UpdateChildResourceConfiguration(EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest request) {
            return base.Channel.UpdateChildResourceConfiguration(request);
        }
        
        /// <summary>
        /// Sends the spec array in one request and waits; the response is not surfaced.
        /// </summary>
        public void UpdateChildResourceConfiguration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ResourceConfigSpec[] spec) {
            EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest inValue = new EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest();
            inValue._this = _this;
            inValue.spec = spec;
            ((VimPortType)(this)).UpdateChildResourceConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateChildResourceConfiguration(EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateChildResourceConfiguration(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateChildResourceConfiguration; returns immediately with an
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateChildResourceConfiguration(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ResourceConfigSpec[] spec, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest inValue = new EvteTo.Vim25Api.UpdateChildResourceConfigurationRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VimPortType)(this)).BeginUpdateChildResourceConfiguration(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateChildResourceConfigurationResponse VimPortType.EndUpdateChildResourceConfiguration(System.IAsyncResult result) {
            return base.Channel.EndUpdateChildResourceConfiguration(result);
        }
        
        /// <summary>
        /// Completes the update; the response is dropped but the call must still be made to finish
        /// it.
        /// </summary>
        public void EndUpdateChildResourceConfiguration(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateChildResourceConfiguration(result);
        }
        
        /// <summary>
        /// Direct pass-through returning the ManagedObjectReference produced by the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec spec) {
            return base.Channel.CreateResourcePool(_this, name, spec);
        }
        
        /// <summary>
        /// Asynchronous start of pool creation; the new reference is only available from
        /// EndCreateResourcePool.
        /// </summary>
        public System.IAsyncResult BeginCreateResourcePool(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateResourcePool(_this, name, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the call started by BeginCreateResourcePool.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateResourcePool(System.IAsyncResult result) {
            return base.Channel.EndCreateResourcePool(result);
        }
        
        /// <summary>
        /// Blocking call with only the target reference as argument and no result.
        /// </summary>
        public void DestroyChildren(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DestroyChildren(_this);
        }
        
        /// <summary>
        /// Asynchronous start, forwarded directly.
        /// </summary>
        public System.IAsyncResult BeginDestroyChildren(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyChildren(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginDestroyChildren; failures surface here.
        /// </summary>
        public void EndDestroyChildren(System.IAsyncResult result) {
            base.Channel.EndDestroyChildren(result);
        }
        
        /// <summary>
        /// Forwards all five arguments in order to the channel and returns its reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateVApp(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec resSpec, EvteTo.Vim25Api.VAppConfigSpec configSpec, EvteTo.Vim25Api.ManagedObjectReference vmFolder) {
            return base.Channel.CreateVApp(_this, name, resSpec, configSpec, vmFolder);
        }
        
        /// <summary>
        /// Asynchronous start of CreateVApp with the same five arguments plus callback and state.
        /// </summary>
        public System.IAsyncResult BeginCreateVApp(EvteTo.Vim25Api.ManagedObjectReference _this, string name, EvteTo.Vim25Api.ResourceConfigSpec resSpec, EvteTo.Vim25Api.VAppConfigSpec configSpec, EvteTo.Vim25Api.ManagedObjectReference vmFolder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateVApp(_this, name, resSpec, configSpec, vmFolder, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the reference from the matching BeginCreateVApp call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateVApp(System.IAsyncResult result) {
            return base.Channel.EndCreateVApp(result);
        }
        
        /// <summary>
        /// Returns the channel's ManagedObjectReference directly; nothing here waits beyond the
        /// channel call itself.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateChildVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineConfigSpec config, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.CreateChildVM_Task(_this, config, host);
        }
        
        /// <summary>
        /// Asynchronous start, forwarded directly.
        /// </summary>
        public System.IAsyncResult BeginCreateChildVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VirtualMachineConfigSpec config, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateChildVM_Task(_this, config, host, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by BeginCreateChildVM_Task's call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateChildVM_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateChildVM_Task(result);
        }
        
        /// <summary>
        /// Path and name strings go to the channel unchanged, with host as given, null included.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RegisterChildVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string path, string name, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.RegisterChildVM_Task(_this, path, name, host);
        }
        
        /// <summary>
        /// Asynchronous start of the registration.
        /// </summary>
        public System.IAsyncResult BeginRegisterChildVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string path, string name, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterChildVM_Task(_this, path, name, host, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRegisterChildVM_Task(System.IAsyncResult result) {
            return base.Channel.EndRegisterChildVM_Task(result);
        }
        
        /// <summary>
        /// Direct pass-through of the ImportSpec and the two references; the returned reference
        /// comes straight from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ImportVApp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ImportSpec spec, EvteTo.Vim25Api.ManagedObjectReference folder, EvteTo.Vim25Api.ManagedObjectReference host) {
            return base.Channel.ImportVApp(_this, spec, folder, host);
        }
        
        /// <summary>
        /// Asynchronous start of the import.
        /// </summary>
        public System.IAsyncResult BeginImportVApp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ImportSpec spec, EvteTo.Vim25Api.ManagedObjectReference folder, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportVApp(_this, spec, folder, host, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the import begun by BeginImportVApp.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndImportVApp(System.IAsyncResult result) {
            return base.Channel.EndImportVApp(result);
        }
        
        /// <summary>
        /// Single-argument query returning the channel's ResourceConfigOption unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ResourceConfigOption QueryResourceConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.QueryResourceConfigOption(_this);
        }
        
        /// <summary>
        /// Asynchronous start of the option query.
        /// </summary>
        public System.IAsyncResult BeginQueryResourceConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryResourceConfigOption(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the option from the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ResourceConfigOption EndQueryResourceConfigOption(System.IAsyncResult result) {
            return base.Channel.EndQueryResourceConfigOption(result);
        }
        
        /// <summary>
        /// Blocking call with no result beyond completion.
        /// </summary>
        public void RefreshRuntime(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.RefreshRuntime(_this);
        }
        
        /// <summary>
        /// Asynchronous start, forwarded directly.
        /// </summary>
        public System.IAsyncResult BeginRefreshRuntime(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshRuntime(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginRefreshRuntime.
        /// </summary>
        public void EndRefreshRuntime(System.IAsyncResult result) {
            base.Channel.EndRefreshRuntime(result);
        }
        
        /// <summary>
        /// Both booleans are forwarded as given; this single-result search returns one reference,
        /// unlike FindAllByUuid below, which returns an array.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindByUuid(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            return base.Channel.FindByUuid(_this, datacenter, uuid, vmSearch, instanceUuid);
        }
        
        /// <summary>
        /// Asynchronous start of the single-result UUID search.
        /// </summary>
        public System.IAsyncResult BeginFindByUuid(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindByUuid(_this, datacenter, uuid, vmSearch, instanceUuid, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference found by the matching Begin call, as the channel supplies it.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindByUuid(System.IAsyncResult result) {
            return base.Channel.EndFindByUuid(result);
        }
        
        /// <summary>
        /// Forwards the datacenter reference and path string unchanged and returns the channel's
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindByDatastorePath(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string path) {
            return base.Channel.FindByDatastorePath(_this, datacenter, path);
        }
        
        /// <summary>
        /// Asynchronous start of the datastore-path search.
        /// </summary>
        public System.IAsyncResult BeginFindByDatastorePath(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string path, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindByDatastorePath(_this, datacenter, path, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the datastore-path search.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindByDatastorePath(System.IAsyncResult result) {
            return base.Channel.EndFindByDatastorePath(result);
        }
        
        /// <summary>
        /// Single-result search by name; vmSearch is passed through as the caller set it.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindByDnsName(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            return base.Channel.FindByDnsName(_this, datacenter, dnsName, vmSearch);
        }
        
        /// <summary>
        /// Asynchronous start of the single-result name search.
        /// </summary>
        public System.IAsyncResult BeginFindByDnsName(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string dnsName, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindByDnsName(_this, datacenter, dnsName, vmSearch, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginFindByDnsName.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindByDnsName(System.IAsyncResult result) {
            return base.Channel.EndFindByDnsName(result);
        }
        
        /// <summary>
        /// Single-result search: the ip string goes to the channel as written, with no parsing or
        /// validation here.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindByIp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string ip, bool vmSearch) {
            return base.Channel.FindByIp(_this, datacenter, ip, vmSearch);
        }
        
        /// <summary>
        /// Asynchronous start of the single-result IP search.
        /// </summary>
        public System.IAsyncResult BeginFindByIp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string ip, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindByIp(_this, datacenter, ip, vmSearch, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the call started by BeginFindByIp.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindByIp(System.IAsyncResult result) {
            return base.Channel.EndFindByIp(result);
        }
        
        /// <summary>
        /// Takes only an inventory path string alongside the target and returns the channel's
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindByInventoryPath(EvteTo.Vim25Api.ManagedObjectReference _this, string inventoryPath) {
            return base.Channel.FindByInventoryPath(_this, inventoryPath);
        }
        
        /// <summary>
        /// Asynchronous start of the inventory-path search.
        /// </summary>
        public System.IAsyncResult BeginFindByInventoryPath(EvteTo.Vim25Api.ManagedObjectReference _this, string inventoryPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindByInventoryPath(_this, inventoryPath, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the inventory-path search.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindByInventoryPath(System.IAsyncResult result) {
            return base.Channel.EndFindByInventoryPath(result);
        }
        
        /// <summary>
        /// Forwards the parent entity and the child name and returns the channel's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference FindChild(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, string name) {
            return base.Channel.FindChild(_this, entity, name);
        }
        
        /// <summary>
        /// Asynchronous start of the child lookup.
        /// </summary>
        public System.IAsyncResult BeginFindChild(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindChild(_this, entity, name, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginFindChild.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndFindChild(System.IAsyncResult result) {
            return base.Channel.EndFindChild(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByUuidResponse VimPortType.FindAllByUuid(EvteTo.Vim25Api.FindAllByUuidRequest request) {
            return base.Channel.FindAllByUuid(request);
        }
        
        /// <summary>
        /// Multi-result counterpart of FindByUuid: the five arguments are packed into a request and
        /// the reference array is unwrapped from the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] FindAllByUuid(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            EvteTo.Vim25Api.FindAllByUuidRequest inValue = new EvteTo.Vim25Api.FindAllByUuidRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.uuid = uuid;
            inValue.vmSearch = vmSearch;
            inValue.instanceUuid = instanceUuid;
            // Routed through the explicit member because the request-taking overload is only
            // reachable via VimPortType.
            EvteTo.Vim25Api.FindAllByUuidResponse retVal = ((VimPortType)(this)).FindAllByUuid(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFindAllByUuid(EvteTo.Vim25Api.FindAllByUuidRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllByUuid(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of FindAllByUuid; builds the identical request and returns an
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginFindAllByUuid(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.FindAllByUuidRequest inValue = new EvteTo.Vim25Api.FindAllByUuidRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.uuid = uuid;
            inValue.vmSearch = vmSearch;
            inValue.instanceUuid = instanceUuid;
            return ((VimPortType)(this)).BeginFindAllByUuid(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByUuidResponse VimPortType.EndFindAllByUuid(System.IAsyncResult result) {
            return base.Channel.EndFindAllByUuid(result);
        }
        
        /// <summary>
        /// Completes BeginFindAllByUuid and returns only the reference array.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndFindAllByUuid(System.IAsyncResult result) {
            EvteTo.Vim25Api.FindAllByUuidResponse retVal = ((VimPortType)(this)).EndFindAllByUuid(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByDnsNameResponse VimPortType.FindAllByDnsName(EvteTo.Vim25Api.FindAllByDnsNameRequest request) {
            return base.Channel.FindAllByDnsName(request);
        }
        
        /// <summary>
        /// Array-returning counterpart of FindByDnsName, built on the request/response message
        /// shape instead of direct arguments.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] FindAllByDnsName(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            EvteTo.Vim25Api.FindAllByDnsNameRequest inValue = new EvteTo.Vim25Api.FindAllByDnsNameRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.dnsName = dnsName;
            inValue.vmSearch = vmSearch;
            EvteTo.Vim25Api.FindAllByDnsNameResponse retVal = ((VimPortType)(this)).FindAllByDnsName(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFindAllByDnsName(EvteTo.Vim25Api.FindAllByDnsNameRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllByDnsName(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous form of FindAllByDnsName with the same four-field request.
        /// </summary>
        public System.IAsyncResult BeginFindAllByDnsName(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string dnsName, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.FindAllByDnsNameRequest inValue = new EvteTo.Vim25Api.FindAllByDnsNameRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.dnsName = dnsName;
            inValue.vmSearch = vmSearch;
            return ((VimPortType)(this)).BeginFindAllByDnsName(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByDnsNameResponse VimPortType.EndFindAllByDnsName(System.IAsyncResult result) {
            return base.Channel.EndFindAllByDnsName(result);
        }
        
        /// <summary>
        /// Returns the reference array unwrapped from the response of the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] EndFindAllByDnsName(System.IAsyncResult result) {
            EvteTo.Vim25Api.FindAllByDnsNameResponse retVal = ((VimPortType)(this)).EndFindAllByDnsName(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FindAllByIpResponse VimPortType.FindAllByIp(EvteTo.Vim25Api.FindAllByIpRequest request) {
            return base.Channel.FindAllByIp(request);
        }
        
        /// <summary>
        /// Array-returning counterpart of FindByIp: the ip string and vmSearch flag travel in a
        /// FindAllByIpRequest and the result is the response's returnval.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference[] FindAllByIp(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string ip, bool vmSearch) {
            EvteTo.Vim25Api.FindAllByIpRequest inValue = new EvteTo.Vim25Api.FindAllByIpRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.ip = ip;
            inValue.vmSearch = vmSearch;
            EvteTo.Vim25Api.FindAllByIpResponse retVal = ((VimPortType)(this)).FindAllByIp(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Message-level asynchronous start of the multi-result IP search; its IAsyncResult must be
        /// passed to the matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFindAllByIp(EvteTo.Vim25Api.FindAllByIpRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindAllByIp(request, callback, asyncState);
        }
    }
}
