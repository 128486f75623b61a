/*
 * Gives each public property of a test model a predictable value built from a seed, then compares
 * two models property by property with Xunit asserts. A test can fill a model, write it, read it
 * back and check that nothing changed.
 */
using System;
using System.Reflection;
using Xunit;

/// <summary>Fills a model's properties with values of every kind and checks them after a trip through the database.</summary>
public static class Models
{
    public static T Fill<T>(T model, int seed)
    {
        foreach (PropertyInfo p in typeof(T).GetProperties())
        {
            Type t = p.PropertyType;
            // Strings carry a quote and a non-ASCII character so that escaping and encoding are
            // exercised. Other property types get null. For example, an int property named Exp6
            // with seed 1 gets 1000 * 1 + 4 = 1004.
            object v = t == typeof(string) ? "名'" + p.Name + seed
                : t == typeof(int) ? 1000 * seed + p.Name.Length
                : t == typeof(decimal) ? 1234.56m + seed
                : t == typeof(DateTime) ? new DateTime(2020, 1, 2, 3, 4, 5).AddDays(seed + p.Name.Length) : (object)null;
            p.SetValue(model, v, null);
        }
        return model;
    }

    public static void Same<T>(T expected, T actual)
    {
        Assert.NotNull(actual);
        // Each public property is compared with object.Equals, and a failure message names the
        // property and both values.
        foreach (PropertyInfo p in typeof(T).GetProperties())
            Assert.True(Equals(p.GetValue(expected, null), p.GetValue(actual, null)), p.Name + ": " + p.GetValue(expected, null) + " <> " + p.GetValue(actual, null));
    }
}
