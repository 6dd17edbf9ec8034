/*
 * An attribute that takes a string argument but neither stores nor exposes it.
 */
using System;

internal class IndelibleAttribute : Attribute
{
	public IndelibleAttribute(string x)
	{
	}
}
