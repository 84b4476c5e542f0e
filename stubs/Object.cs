// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members the game's scripts and the host call. Engine.cs runs it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Copies every field not marked NonSerialized, private ones included; Unity copies only
		/// serialized fields and leaves other private fields at their defaults in the clone.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(null, map);
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake();
			return (T)map[original];
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map) {
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
					if ((field.Attributes & System.Reflection.FieldAttributes.NotSerialized) == 0)
						field.SetValue(to, Remap(field.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object copy;
			if (value is Object obj && map.TryGetValue(obj, out copy))
				return copy;
			if (value is Object[] array) {
				var copies = (Object[])array.Clone();
				for (int i = 0; i < copies.Length; i++)
					if (copies[i] != null && map.TryGetValue(copies[i], out copy))
						copies[i] = copy;
				return copies;
			}
			return value;
		}

		public static void Destroy(Object obj) {
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, prefab, kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal GameObject root {
			get { return transform.parent == null ? this : transform.parent.gameObject.root; }
		}

		/// <summary>
		/// Only flips the flag: Unity's SetActive runs Awake and OnEnable at once on activation,
		/// while here Awake waits for the next Wake.
		/// </summary>
		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType) {
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Engine.pending.Add((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type) {
			return components.FirstOrDefault(c => {
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == type)
						return true;
				return false;
			});
		}

		public void SendMessage(string methodName) {
			if (!Engine.Send(this, methodName, null))
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name) {
			return Engine.Live().FirstOrDefault(g => g.name == name);
		}

		/// <summary>
		/// A tag that is on no live object gives null here; Unity throws when the tag is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.Live().FirstOrDefault(g => g.tag == tag);
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components.Skip(1)) {
				map[component] = copy.AddComponent(component.GetType());
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Copy(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object {
		[NonSerialized]
		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field here, while Unity's setter also calls OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized]
		internal bool started;

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.clock + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			Engine.Stop(t => t.owner == this && t.method == methodName);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers) {
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public void Translate(float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}

		public Transform Find(string name) {
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}
}
