/*
 * Marks a class with an author, given as First and Name. AllowMultiple lets one class carry
 * several authors, and reflection returns each as a separate instance.
 */
using System;

namespace NE4SO.SharedObject.Reflection
{
    /// <summary>
    /// Names the author of a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AuthorAttribute : Attribute
    {
        public AuthorAttribute(string first, string name)
        {
            First = first;
            Name = name;
        }

        public string First { get; }

        public string Name { get; }
    }
}
