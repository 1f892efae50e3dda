/*
 * Declares three empty marker attributes that differ only in what they may be applied to: classes,
 * methods or classes, or any target.
 */
using System;

namespace Obfuscator.Attribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DoNotObfuscateClassAttribute : System.Attribute
    {
        
    }
    
    [AttributeUsage(AttributeTargets.Method|AttributeTargets.Class)]
    public class DoNotObfuscateMethodBodyAttribute : System.Attribute
    {
        
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotRenameAttribute : System.Attribute
    {
        
    }
}
