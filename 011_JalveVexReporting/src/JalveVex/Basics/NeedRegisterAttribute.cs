using System;

namespace JalveVex.Basics
{
    // Marks a class whose use needs a registered edition (see Register.Version).
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class NeedRegisterAttribute : Attribute
    {
    }
}
