/*
 * Wraps one value of type T, fixed at construction, and gives the wrapper value semantics:
 * equality and hash code both use the default comparer for T. The text form puts the value between
 * two strings obtained from DecodeStringE.
 */
using System;
using System.Collections.Generic;

namespace Holders
{
    internal sealed class ValueHolder<T>
    {
        private readonly T _value;

        public ValueHolder(T value)
        {
            this._value = value;
        }

        public T GetValue()
        {
            return _value;
        }

        public override string ToString()
        {

            var builder = new System.Text.StringBuilder();

            WebGarnetra.About.AppendText(builder, WebGarnetra.WebContext.DecodeStringE(1033692288), 578, 565);

            WebGarnetra.ServiceReference_WebMail.SendRequest.AppendText(builder, _value, 611, 632);

            WebGarnetra.About.AppendText(builder, WebGarnetra.WebContext.DecodeStringE(1033692294), 954, 973);
            return builder.ToString();
        }
        public override bool Equals(object obj)
        {

            // A null argument or an object of another type makes the cast yield null, so Equals
            // returns false.
            var o = obj as ValueHolder<T>;
            return
                o != null &&
                EqualityComparer<T>.Default.Equals(this._value, o._value);
        }

        public override int GetHashCode()
        {
            int hashCode = 1827440730;
            hashCode = hashCode * -1521134295
                + EqualityComparer<T>.Default.GetHashCode(this._value);
            return hashCode;
        }
    }
}
