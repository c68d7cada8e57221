// Stand-in for the Unity engine, which is not here: only the members the scripts call, plus the engine's
// own part that runs them (objects holding components and children, lifecycle messages, frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 { public static Vector3 zero => new Vector3(); }
public struct Quaternion { public static Quaternion identity => new Quaternion(); }
public struct Rect { }
public enum AnimationBlendMode { Blend, Additive }
public enum WrapMode { Default, Loop, ClampForever }

public class Object
{
	internal Object Clone() => (Object)MemberwiseClone();

	/// <summary>Copies the original's object with its components and children into the scene.</summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		var component = (Component)original;
		var copy = component.gameObject.Copy(component.gameObject.name + "(Clone)");
		return copy.components[component.gameObject.components.IndexOf(component)];
	}
}

public class GameObject : Object
{
	/// <summary>Every object made, as the scene holds them.</summary>
	public static readonly List<GameObject> scene = new List<GameObject>();
	public string name;
	internal readonly List<Component> components = new List<Component>();
	public Transform transform => (Transform)components[0];

	public GameObject(string name)
	{
		this.name = name;
		Add(new Transform());
		scene.Add(this);
	}

	Component Add(Component component)
	{
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

	public T[] GetComponentsInChildren<T>() where T : Component
	{
		var found = new List<T>();
		foreach (var component in components) if (component is T t) found.Add(t);
		foreach (var child in transform.children) found.AddRange(child.GetComponentsInChildren<T>());
		return found.ToArray();
	}

	internal GameObject Copy(string copyName)
	{
		var copy = new GameObject(copyName);
		foreach (var component in components.GetRange(1, components.Count - 1)) copy.Add((Component)component.Clone());
		foreach (var child in transform.children) child.Copy(child.name).transform.SetParent(copy.transform);
		return copy;
	}

	/// <summary>Calls the named method, public or not, on each behaviour of this object.</summary>
	public void SendMessage(string methodName)
	{
		foreach (var component in components)
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Animation animation => gameObject.GetComponent<Animation>();
	public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();
}

public class Transform : Component
{
	internal readonly List<GameObject> children = new List<GameObject>();
	public void SetParent(Transform parent) => parent.children.Add(gameObject);
}

public class MonoBehaviour : Component
{
	static readonly List<IEnumerator> running = new List<IEnumerator>();

	public static void print(object message) => Console.WriteLine(message);

	/// <summary>Runs the named coroutine up to its first yield now; Frame resumes it.</summary>
	public void StartCoroutine(string methodName)
	{
		var routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		if (routine.MoveNext()) running.Add(routine);
	}

	/// <summary>Steps one frame: resumes each running coroutine once.</summary>
	public static void Frame()
	{
		running.RemoveAll(routine => !routine.MoveNext());
	}
}

public class AnimationState
{
	public int layer;
	public AnimationBlendMode blendMode;
	public WrapMode wrapMode;
	public bool enabled;
	public float weight;
	public float normalizedTime;
}

public class Animation : Component
{
	readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

	public AnimationState this[string name] => states.GetValueOrDefault(name);

	public void AddClip(string name) => states[name] = new AnimationState();

	/// <summary>Plays the clip and stops the others of its layer.</summary>
	public void Play(string name)
	{
		var played = states[name];
		foreach (var state in states.Values)
			if (state.layer == played.layer) state.enabled = state == played;
		played.weight = 1;
	}
}

public class ParticleSystem : Component
{
	public bool enableEmission = true;
	public bool isPlaying;

	public void Play(bool withChildren)
	{
		foreach (var system in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) system.isPlaying = true;
	}
}
