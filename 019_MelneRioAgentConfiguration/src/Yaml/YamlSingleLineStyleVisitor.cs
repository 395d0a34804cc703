/*
 * Writes a property's sequence or mapping in flow style, such as [a, b] on one line, when the
 * property has YamlCustomAttribute with SingleLine set. Entering a property sets a flag, and the
 * next sequence or mapping start uses it up. Entering a dictionary entry clears the flag.
 */
using System;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.ObjectGraphVisitors;

namespace MelneRio.Agent.Configuration.Yaml
{
    public class YamlSingleLineStyleVisitor : ChainedObjectGraphVisitor
    {
        private bool _forceFlowStyle;
        private IEventEmitter _eventEmitter;

        public YamlSingleLineStyleVisitor(IObjectGraphVisitor<IEmitter> nextVisitor, IEventEmitter eventEmitter)
            : base(nextVisitor)
        {
            _eventEmitter = eventEmitter;
        }

        public override bool EnterMapping(IObjectDescriptor key, IObjectDescriptor value, IEmitter context, ObjectSerializer serializer)
        {
            // Dictionary keys carry no attribute, so the entries inside a dictionary do not pick
            // up a pending flag.
            _forceFlowStyle = false;
            return base.EnterMapping(key, value, context, serializer);
        }

        public override bool EnterMapping(IPropertyDescriptor key, IObjectDescriptor value, IEmitter context, ObjectSerializer serializer)
        {
            // Each property entry overwrites the flag, so a scalar property with SingleLine leaves
            // it set only until the next entry.
            _forceFlowStyle = key.GetCustomAttribute<YamlCustomAttribute>()?.SingleLine ?? false;
            return base.EnterMapping(key, value, context, serializer);
        }

        public override void VisitSequenceStart(IObjectDescriptor sequence, Type elementType, IEmitter context, ObjectSerializer serializer)
        {
            if (_forceFlowStyle)
            {
                // Cleared first so that only the property's outermost collection is forced into
                // flow style; the rest of the chain never sees this start event.
                _forceFlowStyle = false;
                _eventEmitter.Emit(new SequenceStartEventInfo(sequence) { Style = SequenceStyle.Flow }, context);
            }
            else
            {
                base.VisitSequenceStart(sequence, elementType, context, serializer);
            }
        }

        public override void VisitMappingStart(IObjectDescriptor mapping, Type keyType, Type valueType, IEmitter context, ObjectSerializer serializer)
        {
            if (_forceFlowStyle)
            {
                _forceFlowStyle = false;
                _eventEmitter.Emit(new MappingStartEventInfo(mapping) { Style = MappingStyle.Flow }, context);
            }
            else
            {
                base.VisitMappingStart(mapping, keyType, valueType, context, serializer);
            }
        }
    }
}
