/*
 * Saves and loads one object per file with BinaryFormatter under Application.persistentDataPath,
 * naming each file fileName plus ".sk". Reading goes through SaveBinder, which accepts only
 * primitives, enums, strings, decimal, DateTime and this assembly's types. It also accepts arrays
 * of these, and List<> or this assembly's generics whose arguments are allowed.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class ReadWriteFile
{
    public const string defaultExtention = ".sk";

    public static void SaveList<T>(T data, string fileName)
    {
        // Save errors are caught and logged, so callers get no signal that the file was not
        // written.
        try
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (FileStream file = File.Create(Application.persistentDataPath + "/" + fileName + defaultExtention))
            {
                bf.Serialize(file, data);
            }
        }
        catch (Exception ex)
        {
            Debug.Log("Luu loi! " + ex.Message);
        }

    }


    public static T ReadList<T>(string fileName)
    {

        // A missing file gives default(T), which is null for the lists used here, and callers
        // treat that as no data. Read errors are not caught and reach the caller.
        if (File.Exists(Application.persistentDataPath + "/" + fileName + defaultExtention))
        {
            T shList;
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new SaveBinder();
            using (FileStream file = File.Open(Application.persistentDataPath + "/" + fileName + defaultExtention, FileMode.Open))
            {
                shList = (T)bf.Deserialize(file);
            }
            return shList;
        }

        return default(T);
    }

    public static void DeleteFile(string fileName)
    {
        if (File.Exists(Application.persistentDataPath + "/" + fileName + defaultExtention))
        {
            File.Delete(Application.persistentDataPath + "/" + fileName + defaultExtention);
        }
    }

    // chi cho phep doc cac kieu du lieu cua game
    private sealed class SaveBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            // An unknown or disallowed type stops deserialization with a SerializationException.
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Kieu khong hop le: " + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                // Example: List<LevelInfor> passes when LevelInfor is in this assembly, while
                // Dictionary<string,int> fails because its definition is neither List<> nor local.
                if (definition != typeof(List<>) && definition.Assembly != typeof(SaveBinder).Assembly)
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type.Assembly == typeof(SaveBinder).Assembly;
        }
    }
}
