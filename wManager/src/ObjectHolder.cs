/*
 * Wraps a boxed value type, or null, as an Operand built with kind 6. The constructor and SetValue
 * throw ArgumentException for any reference type. CopyFrom first passes other.dqe() to sv and then
 * copies the value according to the other operand's kind. When both sides are ObjectHolders with
 * the same non-primitive, non-enum type, it overwrites every instance field of the existing box in
 * place.
 */
using System;
using System.Collections.Generic;

internal sealed class ObjectHolder : Operand
{
    private object heldValue;
    public ObjectHolder(object obj) : base(6)
    {
        if (obj != null && (!(obj is System.ValueType)))
        {
            throw new System.ArgumentException();
        }
        this.heldValue = obj;
    }
    public object GetValue()
    {
        return this.heldValue;
    }
    public void SetValue(object obj)
    {
        if (obj != null && (!(obj is System.ValueType)))
        {
            throw new System.ArgumentException();
        }
        this.heldValue = obj;
    }

    public override object Value
    {
        get
        {
            return this.GetValue();
        }
        set
        {
            this.SetValue(value);
        }
    }

    /// <summary>
    /// Returns false only for generic types named Nullable`1 or KeyValuePair`2 in
    /// System.Collections.Generic. Those types take the replace path instead of a field copy.
    /// </summary>
    private static bool CanCopyFields(System.Type type)
    {
        if (type.IsGenericType && type.Namespace == "System.Collections.Generic")
        {
            string name = type.Name;
            if (name == "Nullable`1" || name == "KeyValuePair`2")
            {
                return false;
            }
        }
        return true;
    }

    public override Operand CopyFrom(Operand other)
    {
        this.sv(other.dqe());
        int kind = other.sv();
        if (kind == 6)
        {
            object source = ((ObjectHolder)other).GetValue();
            object target = this.GetValue();
            if (target != null && source != null)
            {
                System.Type type = target.GetType();
                // A field copy writes into the existing boxed target, so every holder that shares
                // this box sees the new fields. The replace path below swaps the reference
                // instead.
                if (!type.IsPrimitive && !type.IsEnum && type == source.GetType() && CanCopyFields(type))
                {
                    System.Reflection.FieldInfo[] fields = type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        System.Reflection.FieldInfo fieldInfo = fields[i];
                        fieldInfo.SetValue(target, fieldInfo.GetValue(source));
                    }
                    return this;
                }
            }
            this.SetValue(source);
        }
        else if (kind == 14)
        {
            // For kind 14, the value is read from ObjectSlot.Content rather than from Value.
            this.SetValue(((ObjectSlot)other).Content);
        }
        else
        {
            this.SetValue(other.Value);
        }
        return this;
    }

    /// <summary>
    /// The clone holds the same boxed reference, so a later in-place field copy into either holder
    /// is visible through both.
    /// </summary>
    public override Operand Clone()
    {
        ObjectHolder result = new ObjectHolder(this.heldValue);
        result.sv(this.dqe());
        return result;
    }
}
