using System;
using System.Collections;
using System.Reflection;

/// <summary>
/// Does the part of the engine's scene loader that the scripts rely on: it sets serialized fields,
/// private ones too.
/// </summary>
public static class SceneLoader
{
    private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, FIELDS).SetValue(target, value);
    }

    // Adds an entry to a serialized list: its strings are empty, as the engine loads them, unless
    // given.
    public static void AddEntry(object target, string list, params (string, object)[] fields)
    {
        FieldInfo listField = target.GetType().GetField(list, FIELDS);
        object entry = Activator.CreateInstance(listField.FieldType.GetGenericArguments()[0]);
        foreach (FieldInfo field in entry.GetType().GetFields())
        {
            if (field.FieldType == typeof(string))
            {
                field.SetValue(entry, "");
            }
        }
        foreach ((string name, object value) in fields)
        {
            Set(entry, name, value);
        }
        ((IList)listField.GetValue(target)).Add(entry);
    }
}
