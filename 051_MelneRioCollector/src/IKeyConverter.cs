/*
 * Holds an object, a key and a partial key in private properties, with no methods.
 */
namespace MelneRio.Collector 
{
    using System;
    
    using MelneRio.Collector;


    public class IKeyConverter
    {
        private object Object { get; set; }
        private IKey Key { get; set; }
        private IPartialKey PartialKey { get; set; }
    }
}
