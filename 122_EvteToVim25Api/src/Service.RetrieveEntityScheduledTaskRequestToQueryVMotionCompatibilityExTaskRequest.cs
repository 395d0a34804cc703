/*
 * Defines wrapped SOAP message contracts for WCF calls in the urn:vim25 namespace. Each Request
 * class is the body of one outgoing operation, and each Response class is the body WCF fills from
 * the reply. WCF writes a request's public fields as child elements of a wrapper element named by
 * WrapperName, in the sequence set by each MessageBodyMember Order, and every request puts its
 * _this reference at Order 0, ahead of the operation's arguments. Every response carries one
 * returnval field, either a single reference or an array. The types hold no logic and share no
 * state: parameterless constructors let the serializer build an instance and then set fields, and
 * the other constructors assign their arguments to fields.
 */
namespace EvteTo.Vim25Api {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel.Channels;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEntityScheduledTask", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveEntityScheduledTaskRequest {
        
        /// <summary>
        /// Order 0 makes this the first child element inside the RetrieveEntityScheduledTask
        /// wrapper. No Name is given on the attribute, so the field name is the element name, and
        /// renaming the field changes the XML sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Order 1 places this single reference right after _this. It has no XmlElement attribute,
        /// so its element name also comes from the field name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference entity;
        
        /// <summary>
        /// Leaves both fields null. The serializer needs this constructor to create the object
        /// before it assigns fields, and code that uses it must set the fields itself before
        /// sending.
        /// </summary>
        public RetrieveEntityScheduledTaskRequest() {
        }
        
        /// <summary>
        /// Assigns the arguments to the fields without checking for null. Parameter order only
        /// mirrors the body order; the order on the wire comes from the Order values on the fields.
        /// </summary>
        public RetrieveEntityScheduledTaskRequest(ManagedObjectReference _this, ManagedObjectReference entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveObjectScheduledTask", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveObjectScheduledTaskRequest {
        
        /// <summary>
        /// Same position and role as _this in the entity variant. The wrapper name
        /// RetrieveObjectScheduledTask is what makes the two payloads different operations.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Differs from the entity variant only in its element name, obj, which comes from this
        /// field's name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference obj;
        
        public RetrieveObjectScheduledTaskRequest() {
        }
        
        /// <summary>
        /// Stores both references as given; a null obj is accepted here without complaint.
        /// </summary>
        public RetrieveObjectScheduledTaskRequest(ManagedObjectReference _this, ManagedObjectReference obj) {
            this._this = _this;
            this.obj = obj;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveObjectScheduledTaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveObjectScheduledTaskResponse {
        
        /// <summary>
        /// Under XmlSerializer formatting, XmlElement on an array writes each item as a sibling
        /// returnval element directly inside the wrapper, with no enclosing array element. The
        /// explicit name keeps the element name fixed even if the field is renamed.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        /// <summary>
        /// Used by the deserializer when it reads a reply; the array is filled afterwards from the
        /// returnval elements.
        /// </summary>
        public RetrieveObjectScheduledTaskResponse() {
        }
        
        /// <summary>
        /// Stores the array itself, not a copy, so later changes to its items are visible through
        /// this object.
        /// </summary>
        public RetrieveObjectScheduledTaskResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="MarkServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class MarkServiceProviderEntitiesRequest {
        
        /// <summary>
        /// First child of the MarkServiceProviderEntities wrapper, ahead of every entity element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Flattened into repeated entity elements. For example, an array of three references
        /// becomes three consecutive entity elements after _this. When serializing, a null array
        /// and an empty array both produce no entity elements, so the receiver cannot tell the two
        /// apart.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public ManagedObjectReference[] entity;
        
        public MarkServiceProviderEntitiesRequest() {
        }
        
        /// <summary>
        /// Keeps a reference to the caller's array, so changing its items before the message is
        /// sent changes what is sent.
        /// </summary>
        public MarkServiceProviderEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="UnmarkServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class UnmarkServiceProviderEntitiesRequest {
        
        /// <summary>
        /// Same layout as the mark request; only the wrapper name UnmarkServiceProviderEntities
        /// selects the other operation.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Written as repeated entity elements just like the mark request. Three references give
        /// three entity elements, and null or empty gives none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public ManagedObjectReference[] entity;
        
        public UnmarkServiceProviderEntitiesRequest() {
        }
        
        /// <summary>
        /// Stores the caller's array by reference, with no null check.
        /// </summary>
        public UnmarkServiceProviderEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveServiceProviderEntitiesRequest {
        
        /// <summary>
        /// The only body member, so the RetrieveServiceProviderEntities wrapper holds exactly one
        /// child element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        public RetrieveServiceProviderEntitiesRequest() {
        }
        
        /// <summary>
        /// Takes just the target reference, because the operation carries no other arguments.
        /// </summary>
        public RetrieveServiceProviderEntitiesRequest(ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceProviderEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrieveServiceProviderEntitiesResponse {
        
        /// <summary>
        /// Each returned reference arrives as its own returnval element directly under the response
        /// wrapper and is collected into this array in document order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        public RetrieveServiceProviderEntitiesResponse() {
        }
        
        /// <summary>
        /// Wraps an existing array without copying it.
        /// </summary>
        public RetrieveServiceProviderEntitiesResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="OpenInventoryViewFolder", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class OpenInventoryViewFolderRequest {
        
        /// <summary>
        /// First child of the OpenInventoryViewFolder wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Repeated entity elements follow _this, one per array item. Two references give two
        /// entity elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public ManagedObjectReference[] entity;
        
        public OpenInventoryViewFolderRequest() {
        }
        
        /// <summary>
        /// Stores the caller's array; its items are read only when the message is serialized.
        /// </summary>
        public OpenInventoryViewFolderRequest(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="OpenInventoryViewFolderResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class OpenInventoryViewFolderResponse {
        
        /// <summary>
        /// The returned references map one-to-one from returnval elements to array items, in the
        /// order they appear.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        public OpenInventoryViewFolderResponse() {
        }
        
        public OpenInventoryViewFolderResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CloseInventoryViewFolder", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CloseInventoryViewFolderRequest {
        
        /// <summary>
        /// Same shape as the open-folder request; the wrapper name CloseInventoryViewFolder is the
        /// only difference on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Flattened into entity elements in array order; a null or empty array sends none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public ManagedObjectReference[] entity;
        
        public CloseInventoryViewFolderRequest() {
        }
        
        /// <summary>
        /// Keeps the caller's array by reference.
        /// </summary>
        public CloseInventoryViewFolderRequest(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CloseInventoryViewFolderResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CloseInventoryViewFolderResponse {
        
        /// <summary>
        /// Collects the returnval elements of the close-folder reply into one array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        public CloseInventoryViewFolderResponse() {
        }
        
        public CloseInventoryViewFolderResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="ModifyListView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ModifyListViewRequest {
        
        /// <summary>
        /// First child of the ModifyListView wrapper, ahead of both lists.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Order 1 puts all add elements before any remove element. For example, add with two items
        /// and remove with one writes _this, add, add, remove.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("add")]
        public ManagedObjectReference[] add;
        
        /// <summary>
        /// Order 2 keeps the remove elements after every add element. When add is null or empty,
        /// remove follows _this directly.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("remove")]
        public ManagedObjectReference[] remove;
        
        public ModifyListViewRequest() {
        }
        
        /// <summary>
        /// Either list may be null; each one only controls how many add or remove elements are
        /// written, so a null list writes none.
        /// </summary>
        public ModifyListViewRequest(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove) {
            this._this = _this;
            this.add = add;
            this.remove = remove;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="ModifyListViewResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ModifyListViewResponse {
        
        /// <summary>
        /// Receives the reply's returnval elements as an array, one item per element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        public ModifyListViewResponse() {
        }
        
        public ModifyListViewResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="ResetListView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetListViewRequest {
        
        /// <summary>
        /// First child of the ResetListView wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Each item becomes an obj element. The explicit name keeps it obj even though the field
        /// could be renamed.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("obj")]
        public ManagedObjectReference[] obj;
        
        public ResetListViewRequest() {
        }
        
        /// <summary>
        /// Stores the caller's array without copying it.
        /// </summary>
        public ResetListViewRequest(ManagedObjectReference _this, ManagedObjectReference[] obj) {
            this._this = _this;
            this.obj = obj;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="ResetListViewResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ResetListViewResponse {
        
        /// <summary>
        /// Array of the references returned under returnval elements of the reset reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] returnval;
        
        public ResetListViewResponse() {
        }
        
        public ResetListViewResponse(ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CreateContainerView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CreateContainerViewRequest {
        
        /// <summary>
        /// Order 0 target of CreateContainerView, written before container.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// A single reference at Order 1, written as one container element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference container;
        
        /// <summary>
        /// Each string becomes its own type element at Order 2. For example, two strings give two
        /// type elements between container and recursive.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public string[] type;
        
        /// <summary>
        /// As a bool this field cannot be null. It is false when the parameterless constructor is
        /// used, so callers must set it explicitly to send true.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public bool recursive;
        
        public CreateContainerViewRequest() {
        }
        
        /// <summary>
        /// The argument order matches Order 0 to 3, but the element sequence on the wire comes from
        /// the attributes, not from this constructor.
        /// </summary>
        public CreateContainerViewRequest(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive) {
            this._this = _this;
            this.container = container;
            this.type = type;
            this.recursive = recursive;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CreateContainerViewResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CreateContainerViewResponse {
        
        /// <summary>
        /// A single reference rather than an array, so the reply carries at most one returnval
        /// element for this field.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CreateContainerViewResponse() {
        }
        
        public CreateContainerViewResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CreateListView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CreateListViewRequest {
        
        /// <summary>
        /// First child of the CreateListView wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Each reference becomes an obj element after _this, in array order; null or empty gives
        /// none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("obj")]
        public ManagedObjectReference[] obj;
        
        public CreateListViewRequest() {
        }
        
        /// <summary>
        /// Keeps the caller's array by reference.
        /// </summary>
        public CreateListViewRequest(ManagedObjectReference _this, ManagedObjectReference[] obj) {
            this._this = _this;
            this.obj = obj;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CustomizeGuest_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CustomizeGuest_TaskRequest {
        
        /// <summary>
        /// Order 0 of CustomizeGuest_Task; the elements are then written as vm, auth, spec,
        /// configParams.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Single reference written as the vm element at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        /// <summary>
        /// Written as an auth element at Order 2, between vm and spec.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public GuestAuthentication auth;
        
        /// <summary>
        /// Written as a spec element at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public CustomizationSpec spec;
        
        /// <summary>
        /// Last in the body. Each OptionValue becomes a configParams element, so three items give
        /// three configParams elements after spec.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("configParams")]
        public OptionValue[] configParams;
        
        public CustomizeGuest_TaskRequest() {
        }
        
        /// <summary>
        /// Stores all five arguments as given; null values are not rejected here.
        /// </summary>
        public CustomizeGuest_TaskRequest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, CustomizationSpec spec, OptionValue[] configParams) {
            this._this = _this;
            this.vm = vm;
            this.auth = auth;
            this.spec = spec;
            this.configParams = configParams;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CustomizeGuest_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CustomizeGuest_TaskResponse {
        
        /// <summary>
        /// A single reference is returned for this operation, not an array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CustomizeGuest_TaskResponse() {
        }
        
        public CustomizeGuest_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CheckCompatibility_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckCompatibility_TaskRequest {
        
        /// <summary>
        /// First child of CheckCompatibility_Task.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Here vm sits at Order 1, right after _this.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        /// <summary>
        /// Host reference at Order 2, between vm and pool.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference host;
        
        /// <summary>
        /// Pool reference at Order 3, before the test list.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public ManagedObjectReference pool;
        
        /// <summary>
        /// Each string becomes a testType element after pool; null or empty writes none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckCompatibility_TaskRequest() {
        }
        
        /// <summary>
        /// Assigns all five arguments; the sequence on the wire is set by the Order values, not by
        /// this parameter list.
        /// </summary>
        public CheckCompatibility_TaskRequest(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType) {
            this._this = _this;
            this.vm = vm;
            this.host = host;
            this.pool = pool;
            this.testType = testType;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CheckVmConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckVmConfig_TaskRequest {
        
        /// <summary>
        /// First child of CheckVmConfig_Task.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Unlike the compatibility request, spec takes Order 1 here and vm moves to Order 2. Code
        /// that copies between the two request shapes must keep each type's own Order values.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public VirtualMachineConfigSpec spec;
        
        /// <summary>
        /// Order 2 puts vm after spec.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference vm;
        
        /// <summary>
        /// Host reference at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public ManagedObjectReference host;
        
        /// <summary>
        /// Pool reference at Order 4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public ManagedObjectReference pool;
        
        /// <summary>
        /// Last body member; each string is written as a testType element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckVmConfig_TaskRequest() {
        }
        
        /// <summary>
        /// Parameter order follows the Order values, with spec second.
        /// </summary>
        public CheckVmConfig_TaskRequest(ManagedObjectReference _this, VirtualMachineConfigSpec spec, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType) {
            this._this = _this;
            this.spec = spec;
            this.vm = vm;
            this.host = host;
            this.pool = pool;
            this.testType = testType;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CheckVmConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckVmConfig_TaskResponse {
        
        /// <summary>
        /// A single reference returned by the configuration check.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CheckVmConfig_TaskResponse() {
        }
        
        public CheckVmConfig_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CheckPowerOn_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckPowerOn_TaskRequest {
        
        /// <summary>
        /// First child of CheckPowerOn_Task, which has the same body layout as the compatibility
        /// request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// vm at Order 1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        /// <summary>
        /// host at Order 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference host;
        
        /// <summary>
        /// pool at Order 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public ManagedObjectReference pool;
        
        /// <summary>
        /// Each test name becomes a testType element; null or empty writes none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckPowerOn_TaskRequest() {
        }
        
        /// <summary>
        /// Stores all arguments by reference, with no validation.
        /// </summary>
        public CheckPowerOn_TaskRequest(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, ManagedObjectReference pool, string[] testType) {
            this._this = _this;
            this.vm = vm;
            this.host = host;
            this.pool = pool;
            this.testType = testType;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="CheckPowerOn_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckPowerOn_TaskResponse {
        
        /// <summary>
        /// A single reference returned by the power-on check.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CheckPowerOn_TaskResponse() {
        }
        
        public CheckPowerOn_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [
    System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0"),
    System.Diagnostics.DebuggerStepThroughAttribute(),
    System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced),
    System.ServiceModel.MessageContractAttribute(WrapperName="QueryVMotionCompatibilityEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryVMotionCompatibilityEx_TaskRequest {
        
        /// <summary>
        /// First child of QueryVMotionCompatibilityEx_Task.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        /// <summary>
        /// Unlike the Check requests, vm here is an array flattened into repeated vm elements. All
        /// vm elements come before any host element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public ManagedObjectReference[] vm;
        
        /// <summary>
        /// Also an array. For example, two vms and three hosts give _this, vm, vm, host, host,
        /// host.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public ManagedObjectReference[] host;
        
        public QueryVMotionCompatibilityEx_TaskRequest() {
        }
        
        /// <summary>
        /// Keeps both caller arrays by reference; their items are read when the message is
        /// serialized.
        /// </summary>
        public QueryVMotionCompatibilityEx_TaskRequest(ManagedObjectReference _this, ManagedObjectReference[] vm, ManagedObjectReference[] host) {
            this._this = _this;
            this.vm = vm;
            this.host = host;
        }
    }
}
