/*
 * Declares an attribute whose constructor takes a string and keeps nothing.
 */
using System;

internal class IndelibleAttribute : Attribute
{
    public IndelibleAttribute(string v)
    {            
    }
}
