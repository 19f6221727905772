// Stand-in for the Unity engine: Instantiate's cloning (whole hierarchy, serialized fields copied,
// references inside the clone re-pointed to the copies).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const int MaxDepth = 10;

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original is null || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcRoot = original as GameObject ?? (original as Component)?.m_GameObject;
            if (srcRoot is null) return CloneAsset(original);

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component src, Component dst)>();
            GameObject root = CloneTree(srcRoot, null, map, pairs);
            root.m_Name = srcRoot.m_Name + "(Clone)";
            foreach (var (src, dst) in pairs) CopyFields(src, dst, map, false, 0);

            Transform rt = root.m_Transform;
            rt.localPosition = position;
            rt.localRotation = rotation;

            var all = World.Subtree(root);
            foreach (GameObject go in all) World.s_Scene.Add(go);
            foreach (GameObject go in all)
                if (!go.m_Destroyed && go.activeInHierarchy) World.Activate(go);
            return original is Component ? map[original] : root;
        }

        static GameObject CloneTree(GameObject src, GameObject parent, Dictionary<Object, Object> map,
            List<(Component, Component)> pairs)
        {
            var dst = new GameObject(src.m_Name, false)
            {
                layer = src.layer,
                m_ActiveSelf = src.m_ActiveSelf,
            };
            map[src] = dst;
            map[src.m_Transform] = dst.m_Transform;
            dst.m_Transform.CopyLocal(src.m_Transform);
            if (!(parent is null))
            {
                dst.m_Transform.m_Parent = parent.m_Transform;
                parent.m_Transform.m_Children.Add(dst.m_Transform);
            }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = dst;
                dst.m_Components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in src.m_Transform.m_Children)
                CloneTree(child.m_GameObject, dst, map, pairs);
            return dst;
        }

        static Object CloneAsset(Object original)
        {
            Object copy;
            if (original is Material m) copy = new Material(m);
            else
            {
                copy = (Object)Activator.CreateInstance(original.GetType(), true);
                // Every non-readonly field of the asset is copied here, private ones included;
                // Unity's copy goes through serialization and takes only serialized fields.
                CopyFields(original, copy, null, true, 0);
            }
            copy.m_Name = original.m_Name + "(Clone)";
            return copy;
        }

        // A component the engine creates has its serialized lists and arrays empty, not null.
        internal static void FillEmpty(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && f.GetValue(c) == null && IsSerializable(f.FieldType))
                    {
                        if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                        else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
                    }
        }

        // Components: public and [SerializeField] fields; plain [Serializable] data classes: all their fields.
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, bool allFields, int depth)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!allFields && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!IsSerializable(f.FieldType)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
                }
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsElement(t.GetGenericArguments()[0]);
            if (t.IsValueType && t.Namespace == "UnityEngine") return true;
            return IsDataClass(t);
        }

        static bool IsElement(Type t) =>
            !t.IsArray && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) && IsSerializable(t);

        static bool IsDataClass(Type t)
        {
            if (t.IsAbstract || t.IsInterface || t.IsPointer || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (!t.IsDefined(typeof(SerializableAttribute), false)) return false;
            string ns = t.Namespace ?? "";
            return !ns.StartsWith("System") && !ns.StartsWith("Microsoft");
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            // A null stays null here; Unity's serializer gives a null field of a [Serializable]
            // class a new default instance in the clone.
            if (v is null) return null;
            if (v is Object uo) return map != null && map.TryGetValue(uo, out Object m) ? m : uo;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (t.IsValueType && t.Namespace == "UnityEngine") return v;
            if (v is Array a)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) nl.Add(CopyValue(e, map, depth));
                return nl;
            }
            if (IsDataClass(t))
            {
                if (depth >= MaxDepth) return null;
                object n;
                try { n = Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { n = RuntimeHelpers.GetUninitializedObject(t); }
                // Every non-readonly field of the data class is copied here, private ones
                // included; Unity copies only its public and [SerializeField] fields.
                CopyFields(v, n, map, true, depth + 1);
                return n;
            }
            return v;
        }
    }
}
