/*
 * Turns a function that returns an iterator, with zero to three arguments, into a fiber. The
 * arguments are stored at construction, and the function is called only on the first read of
 * Enumerator. The iterator it returns is cached, so later reads continue it instead of starting
 * over. Dispose drops the function, the arguments and the iterator.
 */
using System;
using System.Collections;

namespace bralania.god.basal
{
    internal class FuncNPFiber : Fiber
    {
        private IEnumerator enumerator;
        private Func<IEnumerator> func;

        internal FuncNPFiber(Func<IEnumerator> func)
        {
            this.func = func;
        }

        public override void Dispose()
        {
            enumerator = null;
            func = null;
        }

        protected override IEnumerator Enumerator
        {
            get
            {
                // Created lazily: for example, RunFiber(f, 5) stores 5 in a Func1PFiber, and f(5)
                // is called only when Enumerator is first read.
                if (enumerator == null)
                {
                    enumerator = func();
                    // A function that returns null fails here with a NullReferenceException naming
                    // enumerator, instead of later inside the driver.
                    if (enumerator == null)
                        throw new NullReferenceException("enumerator");
                }
                return enumerator;
            }
        }
    }

    internal class Func1PFiber<TP1> : Fiber
    {
        private IEnumerator enumerator;
        private Func<TP1, IEnumerator> func;
        private TP1 param1;

        internal Func1PFiber(Func<TP1, IEnumerator> func, TP1 param1)
        {
            // Arguments are stored as given, so the function sees any changes made to a
            // reference-type argument before its first call.
            this.func = func;
            this.param1 = param1;
        }

        public override void Dispose()
        {
            enumerator = null;
            func = null;
            // default(TP1) releases a captured reference; for a value type it only resets the
            // field.
            param1 = default(TP1);
        }

        protected override IEnumerator Enumerator
        {
            get
            {
                if (enumerator == null)
                {
                    enumerator = func(param1);
                    if (enumerator == null)
                        throw new NullReferenceException("enumerator");
                }
                return enumerator;
            }
        }
    }

    internal class Func2PFiber<TP1, TP2> : Fiber
    {
        private IEnumerator enumerator;
        private Func<TP1, TP2, IEnumerator> func;
        private TP1 param1;
        private TP2 param2;

        internal Func2PFiber(Func<TP1, TP2, IEnumerator> func, TP1 param1, TP2 param2)
        {
            this.func = func;
            this.param1 = param1;
            this.param2 = param2;
        }

        public override void Dispose()
        {
            enumerator = null;
            func = null;
            param1 = default(TP1);
            param2 = default(TP2);
        }

        protected override IEnumerator Enumerator
        {
            get
            {
                if (enumerator == null)
                {
                    // Uses the same lazy call as the single-argument form, passing both stored
                    // arguments in constructor order.
                    enumerator = func(param1, param2);
                    if (enumerator == null)
                        throw new NullReferenceException("enumerator");
                }
                return enumerator;
            }
        }
    }

    internal class Func3PFiber<TP1, TP2, TP3> : Fiber
    {
        private IEnumerator enumerator;
        private Func<TP1, TP2, TP3, IEnumerator> func;
        private TP1 param1;
        private TP2 param2;
        private TP3 param3;

        internal Func3PFiber(Func<TP1, TP2, TP3, IEnumerator> func, TP1 param1, TP2 param2, TP3 param3)
        {
            this.func = func;
            this.param1 = param1;
            this.param2 = param2;
            this.param3 = param3;
        }

        public override void Dispose()
        {
            enumerator = null;
            func = null;
            param1 = default(TP1);
            param2 = default(TP2);
            param3 = default(TP3);
        }

        protected override IEnumerator Enumerator
        {
            get
            {
                if (enumerator == null)
                {
                    enumerator = func(param1, param2, param3);
                    if (enumerator == null)
                        throw new NullReferenceException("enumerator");
                }
                return enumerator;
            }
        }
    }
}
