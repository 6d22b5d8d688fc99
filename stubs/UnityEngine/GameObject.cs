// Stand-in for the Unity engine's GameObject: components, children, tag, layer and activity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag, unlike Unity, which throws when a tag not defined in
		/// the project is set.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool activeSelfValue = true;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Add(this);
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
			internal set { activeSelfValue = value; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			if (value)
				Engine.Wake(this);
			else
				Engine.StopCoroutines(this);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)(object)component;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponentOf(required.type) == null)
					AddComponentOf(required.type);
			}
			return (T)AddComponentOf(typeof(T));
		}

		Component GetComponentOf(System.Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		Component AddComponentOf(System.Type type)
		{
			Component component = (Component)System.Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		/// <summary>
		/// Nothing is reported when no component has the method, unlike Unity's default, which logs
		/// an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
					((MonoBehaviour)component).Call(methodName, value);
			}
		}
	}
}
