/*
 * Attaches a domain string to a field or property; GetDomainAttribute reads it and falls back to
 * ToString when it is absent.
 */
using System;

namespace dalmeTia.Search.Descriptors
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class DomainAttribute : Attribute
    {
        public readonly string Domain;

        public DomainAttribute(string domain)
        {
            Domain = domain;
        }
    }
}
