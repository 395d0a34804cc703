/*
 * Exposes operations of the VimPortType contract as client methods, each sending one call over the
 * WCF channel that ClientBase holds. Operations take three shapes. An explicit interface member
 * passes a wrapped request straight to base.Channel. A public overload fills a new request from
 * its arguments and reaches that member through a cast to the interface. A plain public method
 * hands bare arguments to the channel. Synchronous overloads unwrap returnval or drop the
 * response, while Task overloads return the whole response. No method keeps state, checks
 * arguments or catches exceptions, so channel faults reach the caller unchanged.
 */
using System.ServiceModel;
namespace Evteto.Calderex.Vim
{
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<Evteto.Calderex.Vim.VimPortType>, Evteto.Calderex.Vim.VimPortType
    {
        /// <summary>
        /// Explicit implementation, callable only through a VimPortType reference. The
        /// EditorBrowsable Advanced attribute keeps it out of default IntelliSense lists, so
        /// callers normally see only the argument overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryOptionsResponse> Evteto.Calderex.Vim.VimPortType.QueryOptionsAsync(Evteto.Calderex.Vim.QueryOptionsRequest request)
        {
            // The channel's Task is returned without awaiting. Completion and any failure of the
            // remote call are observed on that Task by the caller.
            return base.Channel.QueryOptionsAsync(request);
        }

        /// <summary>
        /// Packs _this and name into a QueryOptionsRequest. The Task it returns yields the whole
        /// QueryOptionsResponse rather than an unwrapped result, so callers pick fields out of the
        /// response themselves after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryOptionsResponse> QueryOptionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string name)
        {
            // A fresh request is built on every call and stays local, so concurrent calls on one
            // client never share or overwrite a request object.
            Evteto.Calderex.Vim.QueryOptionsRequest inValue = new Evteto.Calderex.Vim.QueryOptionsRequest();
            inValue._this = _this;
            inValue.name = name;
            // The cast is required because the request-taking member is an explicit interface
            // implementation. Without it, overload resolution on this class finds no
            // QueryOptionsAsync that accepts a QueryOptionsRequest, and the call would not
            // compile.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryOptionsAsync(inValue);
        }

        /// <summary>
        /// Synchronous explicit member. It blocks the calling thread until the channel produces the
        /// UpdateOptionsResponse, then hands that wrapper back untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.UpdateOptionsResponse Evteto.Calderex.Vim.VimPortType.UpdateOptions(Evteto.Calderex.Vim.UpdateOptionsRequest request)
        {
            return base.Channel.UpdateOptions(request);
        }

        /// <summary>
        /// Sends changedValue as given, with no check here for null, empty or duplicate entries.
        /// The void return discards the response the explicit member yields; UpdateOptionsAsync
        /// keeps it.
        /// </summary>
        public void UpdateOptions(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.OptionValue[] changedValue)
        {
            // The request mirrors the overload's parameters one to one. A parameter added to the
            // contract needs a matching field assignment here, or it is sent unset.
            Evteto.Calderex.Vim.UpdateOptionsRequest inValue = new Evteto.Calderex.Vim.UpdateOptionsRequest();
            inValue._this = _this;
            inValue.changedValue = changedValue;
            ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateOptions(inValue);
        }

        /// <summary>
        /// Async explicit member for UpdateOptions. It has the same channel forwarding as the
        /// synchronous one but returns the pending response Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateOptionsResponse> Evteto.Calderex.Vim.VimPortType.UpdateOptionsAsync(Evteto.Calderex.Vim.UpdateOptionsRequest request)
        {
            return base.Channel.UpdateOptionsAsync(request);
        }

        /// <summary>
        /// Unlike the void UpdateOptions, this overload preserves the UpdateOptionsResponse by
        /// returning the Task that produces it.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.UpdateOptionsResponse> UpdateOptionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.OptionValue[] changedValue)
        {
            Evteto.Calderex.Vim.UpdateOptionsRequest inValue = new Evteto.Calderex.Vim.UpdateOptionsRequest();
            inValue._this = _this;
            // changedValue is assigned by reference. If the caller changes the array before the
            // channel serializes the request, the altered contents are what gets sent.
            inValue.changedValue = changedValue;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).UpdateOptionsAsync(inValue);
        }

        /// <summary>
        /// Explicit member for CheckCompliance_Task. The response wrapper carries the operation's
        /// result in returnval, which the public overload below extracts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CheckCompliance_TaskResponse Evteto.Calderex.Vim.VimPortType.CheckCompliance_Task(Evteto.Calderex.Vim.CheckCompliance_TaskRequest request)
        {
            return base.Channel.CheckCompliance_Task(request);
        }

        /// <summary>
        /// Sends _this together with two arrays, profile and entity, and returns only the
        /// ManagedObjectReference stored in the response's returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CheckCompliance_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.CheckCompliance_TaskRequest inValue = new Evteto.Calderex.Vim.CheckCompliance_TaskRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            // The response wrapper is dropped once returnval is read. Code needing anything else
            // from CheckCompliance_TaskResponse must call the explicit member through the
            // interface.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckCompliance_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit member. It forwards the already-built CheckCompliance_TaskRequest to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckCompliance_TaskResponse> Evteto.Calderex.Vim.VimPortType.CheckCompliance_TaskAsync(Evteto.Calderex.Vim.CheckCompliance_TaskRequest request)
        {
            return base.Channel.CheckCompliance_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same request as the synchronous overload. It returns the response Task
        /// without unwrapping, so awaiting callers read returnval themselves.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckCompliance_TaskResponse> CheckCompliance_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.CheckCompliance_TaskRequest inValue = new Evteto.Calderex.Vim.CheckCompliance_TaskRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckCompliance_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for QueryComplianceStatus. Its response type differs from
        /// CheckCompliance_Task, though the request carries the same _this, profile and entity
        /// fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryComplianceStatusResponse Evteto.Calderex.Vim.VimPortType.QueryComplianceStatus(Evteto.Calderex.Vim.QueryComplianceStatusRequest request)
        {
            return base.Channel.QueryComplianceStatus(request);
        }

        /// <summary>
        /// Takes the same profile and entity arrays as CheckCompliance_Task. It returns the
        /// ComplianceResult array from returnval rather than a single reference.
        /// </summary>
        public Evteto.Calderex.Vim.ComplianceResult[] QueryComplianceStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.QueryComplianceStatusRequest inValue = new Evteto.Calderex.Vim.QueryComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            // Because returnval is typed as an array, an empty result arrives as whatever array or
            // null the deserialized response holds. This line passes it through without
            // normalizing.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryComplianceStatus(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for QueryComplianceStatus, forwarding the prepared request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryComplianceStatusResponse> Evteto.Calderex.Vim.VimPortType.QueryComplianceStatusAsync(Evteto.Calderex.Vim.QueryComplianceStatusRequest request)
        {
            return base.Channel.QueryComplianceStatusAsync(request);
        }

        /// <summary>
        /// The argument layout matches the synchronous overload. The returned Task completes with
        /// the full QueryComplianceStatusResponse.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryComplianceStatusResponse> QueryComplianceStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.QueryComplianceStatusRequest inValue = new Evteto.Calderex.Vim.QueryComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryComplianceStatusAsync(inValue);
        }

        /// <summary>
        /// Explicit member for ClearComplianceStatus. Its response is returned even though the
        /// public synchronous overload ignores it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ClearComplianceStatusResponse Evteto.Calderex.Vim.VimPortType.ClearComplianceStatus(Evteto.Calderex.Vim.ClearComplianceStatusRequest request)
        {
            return base.Channel.ClearComplianceStatus(request);
        }

        /// <summary>
        /// Void wrapper that sends profile and entity with _this. Nothing the service returns is
        /// visible here, so success is signalled only by the absence of an exception.
        /// </summary>
        public void ClearComplianceStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.ClearComplianceStatusRequest inValue = new Evteto.Calderex.Vim.ClearComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            ((Evteto.Calderex.Vim.VimPortType)(this)).ClearComplianceStatus(inValue);
        }
        
        /// <summary>
        /// Async explicit member for ClearComplianceStatus.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClearComplianceStatusResponse> Evteto.Calderex.Vim.VimPortType.ClearComplianceStatusAsync(Evteto.Calderex.Vim.ClearComplianceStatusRequest request)
        {
            return base.Channel.ClearComplianceStatusAsync(request);
        }

        /// <summary>
        /// Unlike the void synchronous form, this overload exposes the
        /// ClearComplianceStatusResponse through its Task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ClearComplianceStatusResponse> ClearComplianceStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] profile, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.ClearComplianceStatusRequest inValue = new Evteto.Calderex.Vim.ClearComplianceStatusRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ClearComplianceStatusAsync(inValue);
        }

        /// <summary>
        /// Explicit member for QueryExpressionMetadata, which takes a single profile reference
        /// rather than an array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryExpressionMetadataResponse Evteto.Calderex.Vim.VimPortType.QueryExpressionMetadata(Evteto.Calderex.Vim.QueryExpressionMetadataRequest request)
        {
            return base.Channel.QueryExpressionMetadata(request);
        }

        /// <summary>
        /// Sends a string array of expression names and one profile reference. It returns the
        /// ProfileExpressionMetadata array held in returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ProfileExpressionMetadata[] QueryExpressionMetadata(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] expressionName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryExpressionMetadataRequest inValue = new Evteto.Calderex.Vim.QueryExpressionMetadataRequest();
            inValue._this = _this;
            // The names array goes into the request unfiltered. Duplicates, nulls or an empty
            // array are left for the service to interpret.
            inValue.expressionName = expressionName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryExpressionMetadata(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for QueryExpressionMetadata.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryExpressionMetadataResponse> Evteto.Calderex.Vim.VimPortType.QueryExpressionMetadataAsync(Evteto.Calderex.Vim.QueryExpressionMetadataRequest request)
        {
            return base.Channel.QueryExpressionMetadataAsync(request);
        }

        /// <summary>
        /// Returns the response Task whole. Callers must unwrap returnval to get the metadata
        /// array.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryExpressionMetadataResponse> QueryExpressionMetadataAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] expressionName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryExpressionMetadataRequest inValue = new Evteto.Calderex.Vim.QueryExpressionMetadataRequest();
            inValue._this = _this;
            inValue.expressionName = expressionName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryExpressionMetadataAsync(inValue);
        }

        /// <summary>
        /// Direct shape with no request wrapper and no explicit member. _this is passed to the
        /// channel as a bare parameter, and the ProfileDescription comes back as is.
        /// </summary>
        public Evteto.Calderex.Vim.ProfileDescription RetrieveDescription(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.RetrieveDescription(_this);
        }
        
        /// <summary>
        /// Async form of RetrieveDescription. The Task result is the ProfileDescription itself,
        /// since no wrapper is involved.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ProfileDescription> RetrieveDescriptionAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.RetrieveDescriptionAsync(_this);
        }
        
        /// <summary>
        /// Direct void call. The only input is _this, and nothing is returned.
        /// </summary>
        public void DestroyProfile(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            base.Channel.DestroyProfile(_this);
        }
        
        /// <summary>
        /// Returns a non-generic Task, so the caller learns only completion or failure.
        /// </summary>
        public System.Threading.Tasks.Task DestroyProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.DestroyProfileAsync(_this);
        }

        /// <summary>
        /// Explicit member for AssociateProfile, taking a request that carries _this and an entity
        /// array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.AssociateProfileResponse Evteto.Calderex.Vim.VimPortType.AssociateProfile(Evteto.Calderex.Vim.AssociateProfileRequest request)
        {
            return base.Channel.AssociateProfile(request);
        }

        /// <summary>
        /// Void wrapper. The entity array is sent as given, and the response from the explicit
        /// member is discarded.
        /// </summary>
        public void AssociateProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.AssociateProfileRequest inValue = new Evteto.Calderex.Vim.AssociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((Evteto.Calderex.Vim.VimPortType)(this)).AssociateProfile(inValue);
        }
        
        /// <summary>
        /// Async explicit member for AssociateProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.AssociateProfileResponse> Evteto.Calderex.Vim.VimPortType.AssociateProfileAsync(Evteto.Calderex.Vim.AssociateProfileRequest request)
        {
            return base.Channel.AssociateProfileAsync(request);
        }

        /// <summary>
        /// The returned Task keeps the AssociateProfileResponse that the synchronous overload
        /// drops.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.AssociateProfileResponse> AssociateProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.AssociateProfileRequest inValue = new Evteto.Calderex.Vim.AssociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).AssociateProfileAsync(inValue);
        }

        /// <summary>
        /// Explicit member for DissociateProfile. Its request has the same _this plus entity layout
        /// as AssociateProfile, but it is a distinct type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.DissociateProfileResponse Evteto.Calderex.Vim.VimPortType.DissociateProfile(Evteto.Calderex.Vim.DissociateProfileRequest request)
        {
            return base.Channel.DissociateProfile(request);
        }

        /// <summary>
        /// Mirrors AssociateProfile's argument list and void behaviour, building a
        /// DissociateProfileRequest instead.
        /// </summary>
        public void DissociateProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.DissociateProfileRequest inValue = new Evteto.Calderex.Vim.DissociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            ((Evteto.Calderex.Vim.VimPortType)(this)).DissociateProfile(inValue);
        }
        
        /// <summary>
        /// Async explicit member for DissociateProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.DissociateProfileResponse> Evteto.Calderex.Vim.VimPortType.DissociateProfileAsync(Evteto.Calderex.Vim.DissociateProfileRequest request)
        {
            return base.Channel.DissociateProfileAsync(request);
        }

        /// <summary>
        /// Returns the response Task whole, with no unwrapping.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.DissociateProfileResponse> DissociateProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.DissociateProfileRequest inValue = new Evteto.Calderex.Vim.DissociateProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).DissociateProfileAsync(inValue);
        }

        /// <summary>
        /// Explicit member for CheckProfileCompliance_Task. Unlike CheckCompliance_Task, its
        /// request has no profile array, only _this and entity.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CheckProfileCompliance_TaskResponse Evteto.Calderex.Vim.VimPortType.CheckProfileCompliance_Task(Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest request)
        {
            return base.Channel.CheckProfileCompliance_Task(request);
        }

        /// <summary>
        /// Returns the ManagedObjectReference from returnval. The profile it checks is the one
        /// identified by _this, as no separate profile argument exists here.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CheckProfileCompliance_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest inValue = new Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            // The wrapper is discarded after reading returnval, as in the other synchronous
            // unwrapping overloads.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckProfileCompliance_Task(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for CheckProfileCompliance_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckProfileCompliance_TaskResponse> Evteto.Calderex.Vim.VimPortType.CheckProfileCompliance_TaskAsync(Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest request)
        {
            return base.Channel.CheckProfileCompliance_TaskAsync(request);
        }

        /// <summary>
        /// Returns the CheckProfileCompliance_TaskResponse Task; callers unwrap returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckProfileCompliance_TaskResponse> CheckProfileCompliance_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity)
        {
            Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest inValue = new Evteto.Calderex.Vim.CheckProfileCompliance_TaskRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckProfileCompliance_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Direct call that returns the channel's string result unchanged, with no wrapper and no
        /// post-processing.
        /// </summary>
        public string ExportProfile(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.ExportProfile(_this);
        }
        
        /// <summary>
        /// The Task result is the string itself.
        /// </summary>
        public System.Threading.Tasks.Task<string> ExportProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.ExportProfileAsync(_this);
        }
        
        /// <summary>
        /// Direct call taking _this and a ProfileCreateSpec. It returns the ManagedObjectReference
        /// the channel yields.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CreateProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ProfileCreateSpec createSpec)
        {
            return base.Channel.CreateProfile(_this, createSpec);
        }
        
        /// <summary>
        /// Async form of CreateProfile. Its result type matches the synchronous call because no
        /// response wrapper is involved.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> CreateProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ProfileCreateSpec createSpec)
        {
            return base.Channel.CreateProfileAsync(_this, createSpec);
        }

        /// <summary>
        /// Explicit member for QueryPolicyMetadata, shaped like QueryExpressionMetadata but with a
        /// policyName array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryPolicyMetadataResponse Evteto.Calderex.Vim.VimPortType.QueryPolicyMetadata(Evteto.Calderex.Vim.QueryPolicyMetadataRequest request)
        {
            return base.Channel.QueryPolicyMetadata(request);
        }

        /// <summary>
        /// Sends policy names and one profile reference. It returns the ProfilePolicyMetadata array
        /// from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ProfilePolicyMetadata[] QueryPolicyMetadata(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] policyName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryPolicyMetadataRequest inValue = new Evteto.Calderex.Vim.QueryPolicyMetadataRequest();
            inValue._this = _this;
            inValue.policyName = policyName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryPolicyMetadata(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit member for QueryPolicyMetadata.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryPolicyMetadataResponse> Evteto.Calderex.Vim.VimPortType.QueryPolicyMetadataAsync(Evteto.Calderex.Vim.QueryPolicyMetadataRequest request)
        {
            return base.Channel.QueryPolicyMetadataAsync(request);
        }

        /// <summary>
        /// Returns the response Task without unwrapping the metadata array.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryPolicyMetadataResponse> QueryPolicyMetadataAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] policyName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryPolicyMetadataRequest inValue = new Evteto.Calderex.Vim.QueryPolicyMetadataRequest();
            inValue._this = _this;
            inValue.policyName = policyName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryPolicyMetadataAsync(inValue);
        }

        /// <summary>
        /// Explicit member for FindAssociatedProfile. Its request holds one entity reference, not
        /// an array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.FindAssociatedProfileResponse Evteto.Calderex.Vim.VimPortType.FindAssociatedProfile(Evteto.Calderex.Vim.FindAssociatedProfileRequest request)
        {
            return base.Channel.FindAssociatedProfile(request);
        }

        /// <summary>
        /// Single entity in, array of ManagedObjectReference out, unwrapped from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference[] FindAssociatedProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity)
        {
            Evteto.Calderex.Vim.FindAssociatedProfileRequest inValue = new Evteto.Calderex.Vim.FindAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).FindAssociatedProfile(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit member for FindAssociatedProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.FindAssociatedProfileResponse> Evteto.Calderex.Vim.VimPortType.FindAssociatedProfileAsync(Evteto.Calderex.Vim.FindAssociatedProfileRequest request)
        {
            return base.Channel.FindAssociatedProfileAsync(request);
        }

        /// <summary>
        /// The Task completes with the FindAssociatedProfileResponse; the reference array sits in
        /// its returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.FindAssociatedProfileResponse> FindAssociatedProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity)
        {
            Evteto.Calderex.Vim.FindAssociatedProfileRequest inValue = new Evteto.Calderex.Vim.FindAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).FindAssociatedProfileAsync(inValue);
        }
        
        /// <summary>
        /// Direct void call. It hands _this and the ClusterProfileConfigSpec to the channel in that
        /// order.
        /// </summary>
        public void UpdateClusterProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ClusterProfileConfigSpec config)
        {
            base.Channel.UpdateClusterProfile(_this, config);
        }
        
        /// <summary>
        /// Async form returning a non-generic Task.
        /// </summary>
        public System.Threading.Tasks.Task UpdateClusterProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ClusterProfileConfigSpec config)
        {
            return base.Channel.UpdateClusterProfileAsync(_this, config);
        }
        
        /// <summary>
        /// Direct void call with _this as the only argument.
        /// </summary>
        public void HostProfileResetValidationState(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            base.Channel.HostProfileResetValidationState(_this);
        }
        
        /// <summary>
        /// Async form of HostProfileResetValidationState.
        /// </summary>
        public System.Threading.Tasks.Task HostProfileResetValidationStateAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.HostProfileResetValidationStateAsync(_this);
        }
        
        /// <summary>
        /// Direct void call. Both _this and host are ManagedObjectReference, so swapping them
        /// compiles silently; the order must match the contract.
        /// </summary>
        public void UpdateReferenceHost(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            base.Channel.UpdateReferenceHost(_this, host);
        }
        
        /// <summary>
        /// Async form keeping the same _this, host argument order.
        /// </summary>
        public System.Threading.Tasks.Task UpdateReferenceHostAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.UpdateReferenceHostAsync(_this, host);
        }
        
        /// <summary>
        /// Direct void call carrying a HostProfileConfigSpec, in contrast to the
        /// ClusterProfileConfigSpec taken by UpdateClusterProfile.
        /// </summary>
        public void UpdateHostProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostProfileConfigSpec config)
        {
            base.Channel.UpdateHostProfile(_this, config);
        }
        
        /// <summary>
        /// Async form of UpdateHostProfile.
        /// </summary>
        public System.Threading.Tasks.Task UpdateHostProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostProfileConfigSpec config)
        {
            return base.Channel.UpdateHostProfileAsync(_this, config);
        }

        /// <summary>
        /// Explicit member for ExecuteHostProfile. Its request adds a host reference and a
        /// deferredParam array to _this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ExecuteHostProfileResponse Evteto.Calderex.Vim.VimPortType.ExecuteHostProfile(Evteto.Calderex.Vim.ExecuteHostProfileRequest request)
        {
            return base.Channel.ExecuteHostProfile(request);
        }

        /// <summary>
        /// Returns the ProfileExecuteResult from returnval. deferredParam is sent as given,
        /// including null or empty.
        /// </summary>
        public Evteto.Calderex.Vim.ProfileExecuteResult ExecuteHostProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] deferredParam)
        {
            Evteto.Calderex.Vim.ExecuteHostProfileRequest inValue = new Evteto.Calderex.Vim.ExecuteHostProfileRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.deferredParam = deferredParam;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ExecuteHostProfile(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit member for ExecuteHostProfile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ExecuteHostProfileResponse> Evteto.Calderex.Vim.VimPortType.ExecuteHostProfileAsync(Evteto.Calderex.Vim.ExecuteHostProfileRequest request)
        {
            return base.Channel.ExecuteHostProfileAsync(request);
        }

        /// <summary>
        /// Returns the whole ExecuteHostProfileResponse Task; callers read returnval for the
        /// result.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ExecuteHostProfileResponse> ExecuteHostProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] deferredParam)
        {
            Evteto.Calderex.Vim.ExecuteHostProfileRequest inValue = new Evteto.Calderex.Vim.ExecuteHostProfileRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.deferredParam = deferredParam;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ExecuteHostProfileAsync(inValue);
        }
        
        /// <summary>
        /// Direct void call with three arguments: _this, host and a HostSpecification.
        /// </summary>
        public void UpdateHostSpecification(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostSpecification hostSpec)
        {
            base.Channel.UpdateHostSpecification(_this, host, hostSpec);
        }
        
        /// <summary>
        /// Async form of UpdateHostSpecification.
        /// </summary>
        public System.Threading.Tasks.Task UpdateHostSpecificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostSpecification hostSpec)
        {
            return base.Channel.UpdateHostSpecificationAsync(_this, host, hostSpec);
        }
        
        /// <summary>
        /// Same shape as UpdateHostSpecification but takes a HostSubSpecification.
        /// </summary>
        public void UpdateHostSubSpecification(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostSubSpecification hostSubSpec)
        {
            base.Channel.UpdateHostSubSpecification(_this, host, hostSubSpec);
        }
        
        /// <summary>
        /// Async form of UpdateHostSubSpecification.
        /// </summary>
        public System.Threading.Tasks.Task UpdateHostSubSpecificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostSubSpecification hostSubSpec)
        {
            return base.Channel.UpdateHostSubSpecificationAsync(_this, host, hostSubSpec);
        }
        
        /// <summary>
        /// Direct call. fromHost is forwarded unchanged, and the HostSpecification result is
        /// returned as the channel yields it.
        /// </summary>
        public Evteto.Calderex.Vim.HostSpecification RetrieveHostSpecification(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, bool fromHost)
        {
            return base.Channel.RetrieveHostSpecification(_this, host, fromHost);
        }
        
        /// <summary>
        /// Async form with the same three arguments, including fromHost.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostSpecification> RetrieveHostSpecificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, bool fromHost)
        {
            return base.Channel.RetrieveHostSpecificationAsync(_this, host, fromHost);
        }
        
        /// <summary>
        /// Direct void call. subSpecName is passed verbatim, with no null or empty check here.
        /// </summary>
        public void DeleteHostSubSpecification(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, string subSpecName)
        {
            base.Channel.DeleteHostSubSpecification(_this, host, subSpecName);
        }
        
        /// <summary>
        /// Async form of DeleteHostSubSpecification.
        /// </summary>
        public System.Threading.Tasks.Task DeleteHostSubSpecificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, string subSpecName)
        {
            return base.Channel.DeleteHostSubSpecificationAsync(_this, host, subSpecName);
        }
        
        /// <summary>
        /// Direct void call with _this and host only.
        /// </summary>
        public void DeleteHostSpecification(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            base.Channel.DeleteHostSpecification(_this, host);
        }
        
        /// <summary>
        /// Async form of DeleteHostSpecification.
        /// </summary>
        public System.Threading.Tasks.Task DeleteHostSpecificationAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.DeleteHostSpecificationAsync(_this, host);
        }

        /// <summary>
        /// Explicit member for HostSpecGetUpdatedHosts. Its request carries two string change IDs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.HostSpecGetUpdatedHostsResponse Evteto.Calderex.Vim.VimPortType.HostSpecGetUpdatedHosts(Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest request)
        {
            return base.Channel.HostSpecGetUpdatedHosts(request);
        }

        /// <summary>
        /// Passes startChangeID and endChangeID verbatim. No parsing, range or ordering check
        /// between them happens here. Returns the reference array from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference[] HostSpecGetUpdatedHosts(Evteto.Calderex.Vim.ManagedObjectReference _this, string startChangeID, string endChangeID)
        {
            Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest inValue = new Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest();
            inValue._this = _this;
            inValue.startChangeID = startChangeID;
            inValue.endChangeID = endChangeID;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).HostSpecGetUpdatedHosts(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for HostSpecGetUpdatedHosts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostSpecGetUpdatedHostsResponse> Evteto.Calderex.Vim.VimPortType.HostSpecGetUpdatedHostsAsync(Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest request)
        {
            return base.Channel.HostSpecGetUpdatedHostsAsync(request);
        }

        /// <summary>
        /// Returns the response Task; the host reference array is read from its returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostSpecGetUpdatedHostsResponse> HostSpecGetUpdatedHostsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string startChangeID, string endChangeID)
        {
            Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest inValue = new Evteto.Calderex.Vim.HostSpecGetUpdatedHostsRequest();
            inValue._this = _this;
            inValue.startChangeID = startChangeID;
            inValue.endChangeID = endChangeID;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).HostSpecGetUpdatedHostsAsync(inValue);
        }

        /// <summary>
        /// Explicit member for ApplyHostConfig_Task, whose request carries four values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.ApplyHostConfig_TaskResponse Evteto.Calderex.Vim.VimPortType.ApplyHostConfig_Task(Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest request)
        {
            return base.Channel.ApplyHostConfig_Task(request);
        }

        /// <summary>
        /// Argument order is _this, host, configSpec, userInput. GenerateConfigTaskList below takes
        /// configSpec before host, so the two must not be swapped when editing either.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ApplyHostConfig_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] userInput)
        {
            Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest inValue = new Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.configSpec = configSpec;
            inValue.userInput = userInput;
            // Only the ManagedObjectReference in returnval survives; the rest of the response is
            // discarded.
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ApplyHostConfig_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Async explicit member for ApplyHostConfig_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.ApplyHostConfig_TaskResponse> Evteto.Calderex.Vim.VimPortType.ApplyHostConfig_TaskAsync(Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest request)
        {
            return base.Channel.ApplyHostConfig_TaskAsync(request);
        }

        /// <summary>
        /// Builds the same four-field request and returns the response Task whole.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ApplyHostConfig_TaskResponse> ApplyHostConfig_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ProfileDeferredPolicyOptionParameter[] userInput)
        {
            Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest inValue = new Evteto.Calderex.Vim.ApplyHostConfig_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            inValue.configSpec = configSpec;
            inValue.userInput = userInput;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).ApplyHostConfig_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Direct call with configSpec before host. It returns the HostProfileManagerConfigTaskList
        /// unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.HostProfileManagerConfigTaskList GenerateConfigTaskList(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.GenerateConfigTaskList(_this, configSpec, host);
        }
        
        /// <summary>
        /// Async form keeping the configSpec, host order.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.HostProfileManagerConfigTaskList> GenerateConfigTaskListAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.GenerateConfigTaskListAsync(_this, configSpec, host);
        }
        
        /// <summary>
        /// Direct call with the same argument order as GenerateConfigTaskList, but returning a
        /// ManagedObjectReference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference GenerateHostProfileTaskList_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.GenerateHostProfileTaskList_Task(_this, configSpec, host);
        }
        
        /// <summary>
        /// Async form of GenerateHostProfileTaskList_Task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> GenerateHostProfileTaskList_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostConfigSpec configSpec, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.GenerateHostProfileTaskList_TaskAsync(_this, configSpec, host);
        }

        /// <summary>
        /// Explicit member for QueryHostProfileMetadata, shaped like the other metadata queries
        /// with a name array and one profile.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryHostProfileMetadataResponse Evteto.Calderex.Vim.VimPortType.QueryHostProfileMetadata(Evteto.Calderex.Vim.QueryHostProfileMetadataRequest request)
        {
            return base.Channel.QueryHostProfileMetadata(request);
        }

        /// <summary>
        /// Sends profileName and profile. It returns the ProfileMetadata array from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ProfileMetadata[] QueryHostProfileMetadata(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] profileName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryHostProfileMetadataRequest inValue = new Evteto.Calderex.Vim.QueryHostProfileMetadataRequest();
            inValue._this = _this;
            inValue.profileName = profileName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryHostProfileMetadata(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for QueryHostProfileMetadata.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryHostProfileMetadataResponse> Evteto.Calderex.Vim.VimPortType.QueryHostProfileMetadataAsync(Evteto.Calderex.Vim.QueryHostProfileMetadataRequest request)
        {
            return base.Channel.QueryHostProfileMetadataAsync(request);
        }

        /// <summary>
        /// Returns the response Task; callers unwrap the array themselves.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.QueryHostProfileMetadataResponse> QueryHostProfileMetadataAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] profileName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            Evteto.Calderex.Vim.QueryHostProfileMetadataRequest inValue = new Evteto.Calderex.Vim.QueryHostProfileMetadataRequest();
            inValue._this = _this;
            inValue.profileName = profileName;
            inValue.profile = profile;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryHostProfileMetadataAsync(inValue);
        }
        
        /// <summary>
        /// Direct call returning the ProfileProfileStructure for the given profile reference.
        /// </summary>
        public Evteto.Calderex.Vim.ProfileProfileStructure QueryProfileStructure(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            return base.Channel.QueryProfileStructure(_this, profile);
        }
        
        /// <summary>
        /// Async form of QueryProfileStructure.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ProfileProfileStructure> QueryProfileStructureAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            return base.Channel.QueryProfileStructureAsync(_this, profile);
        }
        
        /// <summary>
        /// Direct call. profileType and profileTypeName are separate strings passed in that order,
        /// followed by the profile reference.
        /// </summary>
        public Evteto.Calderex.Vim.ApplyProfile CreateDefaultProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, string profileType, string profileTypeName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            return base.Channel.CreateDefaultProfile(_this, profileType, profileTypeName, profile);
        }
        
        /// <summary>
        /// Async form with the same four arguments in the same order.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ApplyProfile> CreateDefaultProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string profileType, string profileTypeName, Evteto.Calderex.Vim.ManagedObjectReference profile)
        {
            return base.Channel.CreateDefaultProfileAsync(_this, profileType, profileTypeName, profile);
        }
        
        /// <summary>
        /// Direct call taking host and an AnswerFileCreateSpec. It returns the channel's
        /// ManagedObjectReference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference UpdateAnswerFile_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.AnswerFileCreateSpec configSpec)
        {
            return base.Channel.UpdateAnswerFile_Task(_this, host, configSpec);
        }
        
        /// <summary>
        /// Async form of UpdateAnswerFile_Task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> UpdateAnswerFile_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.AnswerFileCreateSpec configSpec)
        {
            return base.Channel.UpdateAnswerFile_TaskAsync(_this, host, configSpec);
        }
        
        /// <summary>
        /// Direct call returning the AnswerFile for one host.
        /// </summary>
        public Evteto.Calderex.Vim.AnswerFile RetrieveAnswerFile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.RetrieveAnswerFile(_this, host);
        }
        
        /// <summary>
        /// Async form of RetrieveAnswerFile.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.AnswerFile> RetrieveAnswerFileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.RetrieveAnswerFileAsync(_this, host);
        }
        
        /// <summary>
        /// Like RetrieveAnswerFile but also sends a HostApplyProfile, with the same AnswerFile
        /// result type.
        /// </summary>
        public Evteto.Calderex.Vim.AnswerFile RetrieveAnswerFileForProfile(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostApplyProfile applyProfile)
        {
            return base.Channel.RetrieveAnswerFileForProfile(_this, host, applyProfile);
        }
        
        /// <summary>
        /// Async form of RetrieveAnswerFileForProfile.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.AnswerFile> RetrieveAnswerFileForProfileAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host, Evteto.Calderex.Vim.HostApplyProfile applyProfile)
        {
            return base.Channel.RetrieveAnswerFileForProfileAsync(_this, host, applyProfile);
        }
        
        /// <summary>
        /// Direct call with _this and one host, returning a ManagedObjectReference.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference ExportAnswerFile_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.ExportAnswerFile_Task(_this, host);
        }
        
        /// <summary>
        /// Async form of ExportAnswerFile_Task.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> ExportAnswerFile_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            return base.Channel.ExportAnswerFile_TaskAsync(_this, host);
        }

        /// <summary>
        /// Explicit member for CheckAnswerFileStatus_Task. Here host is an array, unlike the single
        /// host taken by the answer file calls above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskResponse Evteto.Calderex.Vim.VimPortType.CheckAnswerFileStatus_Task(Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest request)
        {
            return base.Channel.CheckAnswerFileStatus_Task(request);
        }

        /// <summary>
        /// Sends an array of host references and returns the ManagedObjectReference from returnval.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference CheckAnswerFileStatus_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host)
        {
            Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest inValue = new Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckAnswerFileStatus_Task(inValue).returnval;
        }

        /// <summary>
        /// Async explicit member for CheckAnswerFileStatus_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskResponse> Evteto.Calderex.Vim.VimPortType.CheckAnswerFileStatus_TaskAsync(Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest request)
        {
            return base.Channel.CheckAnswerFileStatus_TaskAsync(request);
        }

        /// <summary>
        /// Returns the response Task whole, with the same host array layout as the synchronous
        /// overload.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskResponse> CheckAnswerFileStatus_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host)
        {
            Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest inValue = new Evteto.Calderex.Vim.CheckAnswerFileStatus_TaskRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).CheckAnswerFileStatus_TaskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for QueryAnswerFileStatus, taking a request with _this and a host array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.QueryAnswerFileStatusResponse Evteto.Calderex.Vim.VimPortType.QueryAnswerFileStatus(Evteto.Calderex.Vim.QueryAnswerFileStatusRequest request)
        {
            return base.Channel.QueryAnswerFileStatus(request);
        }

        /// <summary>
        /// Sends the host array and returns the AnswerFileStatusResult array held in returnval.
        /// Empty, null or duplicate hosts are passed through without any check here.
        /// </summary>
        public Evteto.Calderex.Vim.AnswerFileStatusResult[] QueryAnswerFileStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] host)
        {
            Evteto.Calderex.Vim.QueryAnswerFileStatusRequest inValue = new Evteto.Calderex.Vim.QueryAnswerFileStatusRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((Evteto.Calderex.Vim.VimPortType)(this)).QueryAnswerFileStatus(inValue).returnval;
        }
    }
}
