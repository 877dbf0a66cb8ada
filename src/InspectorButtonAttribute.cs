/*
 * A field attribute holding a method name and a button width. The width starts from the static
 * default, so changing kDefaultButtonWidth affects attributes created afterwards.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{

	public static float kDefaultButtonWidth = 150;

	public readonly string MethodName;

	private float _buttonWidth = kDefaultButtonWidth;

	public InspectorButtonAttribute(string MethodName)
	{
		this.MethodName = MethodName;
	}

	public float ButtonWidth
	{
		get { return _buttonWidth; }
		set { _buttonWidth = value; }
	}
}
