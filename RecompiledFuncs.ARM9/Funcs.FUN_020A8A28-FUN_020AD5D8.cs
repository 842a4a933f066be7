/*
 * Gives every routine named here a fixed public entry point while its behavior lives in a
 * replaceable slot. A caller invokes a static method with a RecompContext, the method hands that
 * same argument to the Funcs.Patches member of the same name, and control returns to the caller
 * when that handler returns. Inputs and outputs travel only inside ctx, so a caller fills ctx,
 * makes the call and reads ctx afterwards. Apart from Funcs.Patches and the ctx each caller
 * supplies, the forwarders share no state and keep no fields or locks. No forwarder has to be
 * called before another.
 */
using LibRecomp;
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        /// <summary>
        /// Each method in this part of the class has this shape: it passes the shared processor
        /// state to the handler stored under the same name in Funcs.Patches and does no work of its
        /// own. The method takes nothing but ctx and returns void, so the routine's inputs and
        /// results must travel through ctx. Changing the behavior of a routine means changing its
        /// handler; editing this method would bypass that replacement point.
        /// </summary>
        public static void FUN_020A8A28(RecompContext ctx)
        {
            // Funcs.Patches is read at every call and nothing is cached here, so whatever handler
            // that member holds when the call happens is the one that runs. Nothing is done with
            // ctx before or after the handler, and ctx is not checked here, so the handler alone
            // decides what happens with the state it is given.
            Funcs.Patches.FUN_020A8A28.Invoke(ctx);
        }

        public static void FUN_020A8A3C(RecompContext ctx)
        {
            // The member named after Funcs.Patches is bound when the code is built, so it must
            // exist under exactly this name and its Invoke must accept a RecompContext. Deleting
            // or renaming that member turns this line into a compile error instead of a failure at
            // run time.
            Funcs.Patches.FUN_020A8A3C.Invoke(ctx);
        }

        public static void FUN_020A8A74(RecompContext ctx)
        {
            // With ctx as the only argument, a caller has no way to pass this routine an extra
            // value for one call; whatever the handler needs must already be in ctx when the call
            // is made.
            Funcs.Patches.FUN_020A8A74.Invoke(ctx);
        }

        public static void FUN_020A8A90(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8A90.Invoke(ctx);
        }

        public static void FUN_020A8B4C(RecompContext ctx)
        {
            // No try or catch surrounds the call, so an exception thrown by the handler passes
            // straight to whoever called this forwarder. ctx keeps whatever the handler had
            // written into it before the throw.
            Funcs.Patches.FUN_020A8B4C.Invoke(ctx);
        }

        public static void FUN_020A8B70(RecompContext ctx)
        {
            // Handlers may call other forwarders, which nests one routine inside another. If the
            // handler reached here calls FUN_020A8B90, that routine's handler runs to completion
            // inside this one, and control comes back to this handler only after it finishes.
            Funcs.Patches.FUN_020A8B70.Invoke(ctx);
        }

        public static void FUN_020A8B90(RecompContext ctx)
        {
            // A handler installed in this slot must not call FUN_020A8B90 to get some default
            // behavior. That call comes straight back here and runs the same handler again, so
            // unless the handler stops on some condition in ctx, the calls repeat until the stack
            // overflows.
            Funcs.Patches.FUN_020A8B90.Invoke(ctx);
        }

        public static void FUN_020A8BA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8BA0.Invoke(ctx);
        }

        public static void FUN_020A8BC8(RecompContext ctx)
        {
            // All callers of this routine share this single slot, so assigning a new handler
            // changes the behavior for every caller at once; the forwarder offers no way to choose
            // a handler per caller.
            Funcs.Patches.FUN_020A8BC8.Invoke(ctx);
        }

        public static void FUN_020A8C00(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8C00.Invoke(ctx);
        }

        public static void FUN_020A8C28(RecompContext ctx)
        {
            // The signature, one RecompContext parameter and no return value, fits
            // Action<RecompContext>, so Funcs.FUN_020A8C28 can be passed as a method group
            // wherever such a delegate is taken. If it were stored into its own Patches slot, each
            // call would invoke itself again.
            Funcs.Patches.FUN_020A8C28.Invoke(ctx);
        }

        public static void FUN_020A8D40(RecompContext ctx)
        {
            // Names that differ in one character sit next to each other, such as FUN_020A8D40 and
            // FUN_020A8D4C. A forwarder copied from its neighbor still compiles when the Patches
            // name is left unchanged, because every slot here accepts the same ctx type, and it
            // then runs the neighbor's handler. Check that both names on each method match
            // exactly.
            Funcs.Patches.FUN_020A8D40.Invoke(ctx);
        }

        public static void FUN_020A8D4C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8D4C.Invoke(ctx);
        }

        public static void FUN_020A8D58(RecompContext ctx)
        {
            // Funcs cannot hold two methods named FUN_020A8D68 that both take one RecompContext;
            // the compiler rejects the second, so each routine has at most one forwarder.
            Funcs.Patches.FUN_020A8D58.Invoke(ctx);
        }

        public static void FUN_020A8D68(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8D68.Invoke(ctx);
        }

        /// <summary>
        /// This entry uses a different name prefix from its neighbors, but the rule is the same:
        /// the forwarder and its Patches member share the exact name. Only the name ties them
        /// together, so a rename should change both, or the handler becomes hard to find.
        /// </summary>
        public static void static_0_020A8D7A(RecompContext ctx)
        {
            Funcs.Patches.static_0_020A8D7A.Invoke(ctx);
        }

        public static void FUN_020A8D92(RecompContext ctx)
        {
            // Funcs is a static class, so these methods are called on the type, as
            // Funcs.FUN_020A8D92(ctx). No Funcs object exists, and these forwarders keep nothing
            // from one call to the next.
            Funcs.Patches.FUN_020A8D92.Invoke(ctx);
        }

        public static void FUN_020A8D94(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8D94.Invoke(ctx);
        }

        public static void FUN_020A8DA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8DA0.Invoke(ctx);
        }

        public static void FUN_020A8DE0(RecompContext ctx)
        {
            // Call sites name only this public method and never the Patches member behind it, so a
            // handler can be replaced without editing any caller.
            Funcs.Patches.FUN_020A8DE0.Invoke(ctx);
        }

        public static void FUN_020A8E10(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8E10.Invoke(ctx);
        }

        public static void FUN_020A8E20(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8E20.Invoke(ctx);
        }

        public static void FUN_020A8E38(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8E38.Invoke(ctx);
        }

        public static void FUN_020A8E5C(RecompContext ctx)
        {
            // A handler that is still running can be entered again through this forwarder, for
            // instance when it calls a routine whose handler calls back into FUN_020A8E5C. The
            // forwarder holds no per-call data, so this nesting needs nothing from it; whether the
            // nested run is correct depends on how the handlers share ctx.
            Funcs.Patches.FUN_020A8E5C.Invoke(ctx);
        }

        public static void FUN_020A8E74(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8E74.Invoke(ctx);
        }

        public static void FUN_020A8E9C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8E9C.Invoke(ctx);
        }

        public static void FUN_020A8EA8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8EA8.Invoke(ctx);
        }

        public static void FUN_020A8EC8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A8EC8.Invoke(ctx);
        }

        public static void FUN_020A8F14(RecompContext ctx)
        {
            // Being public, the method is part of what other code compiles against, including
            // handlers that call it. Removing it makes every such call site fail to build, which
            // is also the quickest way to find them.
            Funcs.Patches.FUN_020A8F14.Invoke(ctx);
        }

        public static void FUN_020A9080(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9080.Invoke(ctx);
        }

        public static void FUN_020A90C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A90C4.Invoke(ctx);
        }

        public static void FUN_020A90CC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A90CC.Invoke(ctx);
        }

        public static void FUN_020A922C(RecompContext ctx)
        {
            // Invoke is the last statement and any value it returns is discarded, so the
            // forwarder's work ends the moment the handler returns. The caller must not expect a
            // result from the call itself.
            Funcs.Patches.FUN_020A922C.Invoke(ctx);
        }

        public static void FUN_020A92A0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A92A0.Invoke(ctx);
        }

        public static void FUN_020A92FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A92FC.Invoke(ctx);
        }

        public static void FUN_020A9330(RecompContext ctx)
        {
            // The forwarder has no branch, so its path is identical whatever ctx holds. Zero,
            // empty or out-of-range values in ctx reach the handler untouched, and any checking of
            // them is the handler's job.
            Funcs.Patches.FUN_020A9330.Invoke(ctx);
        }

        public static void FUN_020A9388(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9388.Invoke(ctx);
        }

        public static void FUN_020A93E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A93E8.Invoke(ctx);
        }

        public static void FUN_020A9410(RecompContext ctx)
        {
            // No lock is taken here. If two threads run forwarders against the same ctx at once,
            // nothing in this class orders their reads and writes, so any coordination has to come
            // from the callers or the handlers.
            Funcs.Patches.FUN_020A9410.Invoke(ctx);
        }

        public static void FUN_020A9440(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9440.Invoke(ctx);
        }

        public static void FUN_020A9474(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9474.Invoke(ctx);
        }

        public static void FUN_020A9544(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9544.Invoke(ctx);
        }

        public static void FUN_020A96C0(RecompContext ctx)
        {
            // When two routines must run in a fixed order, the caller has to make both calls
            // itself in that order; nothing here links FUN_020A9474 to any other routine or runs
            // anything after its handler.
            Funcs.Patches.FUN_020A96C0.Invoke(ctx);
        }

        public static void FUN_020A9734(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9734.Invoke(ctx);
        }

        public static void FUN_020A9898(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9898.Invoke(ctx);
        }

        public static void FUN_020A98D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A98D8.Invoke(ctx);
        }

        public static void FUN_020A9CC0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020A9CC0.Invoke(ctx);
        }

        public static void FUN_020AA2C4(RecompContext ctx)
        {
            // A handler may assign a new handler to any slot, this one included, while it is
            // running. The running handler still finishes, and the replacement is used from the
            // next call through FUN_020AA2C4 onward.
            Funcs.Patches.FUN_020AA2C4.Invoke(ctx);
        }

        public static void FUN_020AA358(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA358.Invoke(ctx);
        }

        public static void FUN_020AA39C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA39C.Invoke(ctx);
        }

        public static void FUN_020AA400(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA400.Invoke(ctx);
        }

        public static void FUN_020AA4AC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA4AC.Invoke(ctx);
        }

        public static void FUN_020AA4FC(RecompContext ctx)
        {
            // With a void return, the forwarder cannot report whether the handler succeeded; the
            // caller learns the outcome only from what ends up in ctx or from an exception.
            Funcs.Patches.FUN_020AA4FC.Invoke(ctx);
        }

        public static void FUN_020AA548(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA548.Invoke(ctx);
        }

        public static void FUN_020AA5B0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA5B0.Invoke(ctx);
        }

        public static void FUN_020AA5F4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA5F4.Invoke(ctx);
        }

        public static void FUN_020AA62C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA62C.Invoke(ctx);
        }

        public static void FUN_020AA63C(RecompContext ctx)
        {
            // If a caller passes the same ctx to several forwarders in a row, values one handler
            // leaves in ctx are still there when the next runs, so a routine can consume what an
            // earlier one wrote. Passing a different ctx breaks that link.
            Funcs.Patches.FUN_020AA63C.Invoke(ctx);
        }

        public static void FUN_020AA68C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA68C.Invoke(ctx);
        }

        public static void FUN_020AA6AC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA6AC.Invoke(ctx);
        }

        public static void FUN_020AA6C0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA6C0.Invoke(ctx);
        }

        public static void FUN_020AA70C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA70C.Invoke(ctx);
        }

        public static void FUN_020AA75C(RecompContext ctx)
        {
            // The call is synchronous: the forwarder returns when the handler's method returns. If
            // that handler starts work on another thread or task, nothing here waits for it to
            // finish.
            Funcs.Patches.FUN_020AA75C.Invoke(ctx);
        }

        public static void FUN_020AA774(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA774.Invoke(ctx);
        }

        public static void FUN_020AA7A8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA7A8.Invoke(ctx);
        }

        public static void FUN_020AA7BC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA7BC.Invoke(ctx);
        }

        public static void FUN_020AA808(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA808.Invoke(ctx);
        }

        public static void FUN_020AA840(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA840.Invoke(ctx);
        }

        public static void FUN_020AA84C(RecompContext ctx)
        {
            // One handler may be stored in several slots, since each accepts a RecompContext, and
            // it then runs for each of those routines. Because it receives only ctx, it cannot
            // tell which forwarder called it unless ctx records that.
            Funcs.Patches.FUN_020AA84C.Invoke(ctx);
        }

        public static void FUN_020AA878(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA878.Invoke(ctx);
        }

        public static void FUN_020AA88C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA88C.Invoke(ctx);
        }

        public static void FUN_020AA8C0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA8C0.Invoke(ctx);
        }

        public static void FUN_020AA8F4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA8F4.Invoke(ctx);
        }

        public static void FUN_020AA948(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA948.Invoke(ctx);
        }

        public static void FUN_020AA980(RecompContext ctx)
        {
            // Code outside RecompiledFuncs.ARM9 reaches these forwarders only through that
            // namespace, either fully qualified or with a using directive, and then as
            // Funcs.FUN_020AA980(ctx).
            Funcs.Patches.FUN_020AA980.Invoke(ctx);
        }

        /// <summary>
        /// The methods are not kept in any order. C# gives declaration order no meaning here, and
        /// each forwarder is found by its name, so a new entry can go anywhere in the class.
        /// </summary>
        public static void FUN_02007254(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007254.Invoke(ctx);
        }

        public static void FUN_02007288(RecompContext ctx)
        {
            // Names in this group sort below FUN_020A8A28, the first name in the file path, so the
            // path's range does not bound which forwarders are kept here. Search for a forwarder
            // by its name rather than by the file.
            Funcs.Patches.FUN_02007288.Invoke(ctx);
        }

        public static void FUN_020072A0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020072A0.Invoke(ctx);
        }

        public static void FUN_02007304(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007304.Invoke(ctx);
        }

        public static void FUN_020073B0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020073B0.Invoke(ctx);
        }

        public static void FUN_02007518(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007518.Invoke(ctx);
        }

        public static void FUN_02007764(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007764.Invoke(ctx);
        }

        public static void FUN_020077AC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020077AC.Invoke(ctx);
        }

        public static void FUN_020077C0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020077C0.Invoke(ctx);
        }

        public static void FUN_020077D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020077D8.Invoke(ctx);
        }

        public static void FUN_020077F0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020077F0.Invoke(ctx);
        }

        public static void FUN_020077F4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020077F4.Invoke(ctx);
        }

        public static void FUN_02007888(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007888.Invoke(ctx);
        }

        public static void FUN_020078B0(RecompContext ctx)
        {
            // Each call reads the slot again and invokes through it, so a loop that calls this
            // routine on every pass pays that read and call each time. The forwarder itself adds
            // no other work.
            Funcs.Patches.FUN_020078B0.Invoke(ctx);
        }

        public static void FUN_020078D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020078D8.Invoke(ctx);
        }

        public static void FUN_02007910(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007910.Invoke(ctx);
        }

        public static void FUN_020079F4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020079F4.Invoke(ctx);
        }

        public static void FUN_02007A44(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007A44.Invoke(ctx);
        }

        public static void FUN_02007A6C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007A6C.Invoke(ctx);
        }

        public static void FUN_02007AA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007AA0.Invoke(ctx);
        }

        public static void FUN_02007AD8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007AD8.Invoke(ctx);
        }

        public static void FUN_02007AF4(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007AF4.Invoke(ctx);
        }

        public static void FUN_02007B14(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007B14.Invoke(ctx);
        }

        public static void FUN_02007B34(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007B34.Invoke(ctx);
        }

        public static void FUN_02007B54(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007B54.Invoke(ctx);
        }

        public static void FUN_02007B74(RecompContext ctx)
        {
            // A routine can be made to do nothing by installing a handler that leaves ctx alone,
            // since the forwarder expects nothing from the handler. Deleting the forwarder instead
            // would break every call site at build time.
            Funcs.Patches.FUN_02007B74.Invoke(ctx);
        }

        public static void FUN_02007BA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007BA0.Invoke(ctx);
        }

        public static void FUN_02007BD8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007BD8.Invoke(ctx);
        }

        public static void FUN_02007BE8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007BE8.Invoke(ctx);
        }

        public static void FUN_02007BF8(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007BF8.Invoke(ctx);
        }

        public static void FUN_02007C14(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007C14.Invoke(ctx);
        }

        public static void FUN_02007C1C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007C1C.Invoke(ctx);
        }

        public static void FUN_02007C4C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007C4C.Invoke(ctx);
        }

        public static void FUN_02007C5C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007C5C.Invoke(ctx);
        }

        public static void FUN_02007D08(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007D08.Invoke(ctx);
        }

        public static void FUN_02007D38(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007D38.Invoke(ctx);
        }

        public static void FUN_02007D50(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007D50.Invoke(ctx);
        }

        public static void FUN_02007D6C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007D6C.Invoke(ctx);
        }

        public static void FUN_02007DB4(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007DB4.Invoke(ctx);
        }

        public static void FUN_02007DDC(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007DDC.Invoke(ctx);
        }

        public static void FUN_02007E04(RecompContext ctx)
        {
            // The forwarder records nothing about the call. Tracing a routine means installing a
            // handler that logs what it needs from ctx and then calls the handler it replaced,
            // which leaves call sites untouched.
            Funcs.Patches.FUN_02007E04.Invoke(ctx);
        }

        public static void FUN_02007E1C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007E1C.Invoke(ctx);
        }

        public static void FUN_02007EE0(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007EE0.Invoke(ctx);
        }

        public static void FUN_02007F30(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F30.Invoke(ctx);
        }

        public static void FUN_02007F38(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F38.Invoke(ctx);
        }

        public static void FUN_02007F48(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F48.Invoke(ctx);
        }

        public static void FUN_02007F4C(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F4C.Invoke(ctx);
        }

        public static void FUN_02007F50(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F50.Invoke(ctx);
        }

        public static void FUN_02007F68(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F68.Invoke(ctx);
        }

        public static void FUN_02007F94(RecompContext ctx)
        {
            Funcs.Patches.FUN_02007F94.Invoke(ctx);
        }

        public static void FUN_020AA994(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA994.Invoke(ctx);
        }

        public static void FUN_020AA9C8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA9C8.Invoke(ctx);
        }

        public static void FUN_020AA9E8(RecompContext ctx)
        {
            // A breakpoint on the Invoke line stops on every call through this forwarder, whatever
            // handler is installed; one inside a handler stops only while that handler sits in the
            // slot.
            Funcs.Patches.FUN_020AA9E8.Invoke(ctx);
        }

        public static void FUN_020AA9FC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AA9FC.Invoke(ctx);
        }

        public static void FUN_020AAA08(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAA08.Invoke(ctx);
        }

        public static void FUN_020AAA1C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAA1C.Invoke(ctx);
        }

        public static void FUN_020AAA28(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAA28.Invoke(ctx);
        }

        public static void FUN_020AAA3C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAA3C.Invoke(ctx);
        }

        public static void FUN_020AAAD0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAAD0.Invoke(ctx);
        }

        public static void FUN_020AABDC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AABDC.Invoke(ctx);
        }

        public static void FUN_020AAD10(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AAD10.Invoke(ctx);
        }

        public static void FUN_020AB6B8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AB6B8.Invoke(ctx);
        }

        public static void FUN_020AB6C4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AB6C4.Invoke(ctx);
        }

        public static void FUN_020AB8D8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AB8D8.Invoke(ctx);
        }

        public static void FUN_020AB8EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AB8EC.Invoke(ctx);
        }

        public static void FUN_020AB930(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AB930.Invoke(ctx);
        }

        public static void FUN_020ABA14(RecompContext ctx)
        {
            // A replacement that still wants the earlier behavior must keep a reference to the
            // previous handler before overwriting the slot, and call that reference. Calling
            // FUN_020ABB24 from inside it would reach the new handler instead.
            Funcs.Patches.FUN_020ABA14.Invoke(ctx);
        }

        public static void FUN_020ABB24(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABB24.Invoke(ctx);
        }

        public static void FUN_020ABB38(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABB38.Invoke(ctx);
        }

        public static void FUN_020ABB5C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABB5C.Invoke(ctx);
        }

        public static void FUN_020ABB9C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABB9C.Invoke(ctx);
        }

        public static void FUN_020ABBC0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABBC0.Invoke(ctx);
        }

        public static void FUN_020ABBD8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABBD8.Invoke(ctx);
        }

        public static void FUN_020ABC04(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABC04.Invoke(ctx);
        }

        public static void FUN_020ABC1C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABC1C.Invoke(ctx);
        }

        public static void FUN_020ABC9C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABC9C.Invoke(ctx);
        }

        public static void FUN_020ABD3C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABD3C.Invoke(ctx);
        }

        public static void FUN_020ABD88(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABD88.Invoke(ctx);
        }

        public static void FUN_020ABE00(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABE00.Invoke(ctx);
        }

        public static void FUN_020ABEB8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABEB8.Invoke(ctx);
        }

        public static void FUN_020ABF20(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABF20.Invoke(ctx);
        }

        public static void FUN_020ABF38(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ABF38.Invoke(ctx);
        }

        public static void FUN_020ABF54(RecompContext ctx)
        {
            // A test can install a handler that records or checks ctx, call FUN_020AC000 with a
            // prepared ctx, and inspect ctx afterwards; the handler receives that prepared ctx as
            // its argument.
            Funcs.Patches.FUN_020ABF54.Invoke(ctx);
        }

        public static void FUN_020AC000(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC000.Invoke(ctx);
        }

        public static void FUN_020AC028(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC028.Invoke(ctx);
        }

        public static void FUN_020AC06C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC06C.Invoke(ctx);
        }

        public static void FUN_020AC0D0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC0D0.Invoke(ctx);
        }

        public static void FUN_020AC0DC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC0DC.Invoke(ctx);
        }

        public static void FUN_020AC11C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC11C.Invoke(ctx);
        }

        public static void FUN_020AC160(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC160.Invoke(ctx);
        }

        public static void FUN_020AC184(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC184.Invoke(ctx);
        }

        public static void FUN_020AC1CC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC1CC.Invoke(ctx);
        }

        public static void FUN_020AC258(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC258.Invoke(ctx);
        }

        public static void FUN_020AC26C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC26C.Invoke(ctx);
        }

        public static void FUN_020AC2EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC2EC.Invoke(ctx);
        }

        public static void FUN_020AC33C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC33C.Invoke(ctx);
        }

        public static void FUN_020AC474(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC474.Invoke(ctx);
        }

        public static void FUN_020AC4D4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC4D4.Invoke(ctx);
        }

        public static void FUN_020AC504(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC504.Invoke(ctx);
        }

        public static void FUN_020AC538(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC538.Invoke(ctx);
        }

        public static void FUN_020AC54C(RecompContext ctx)
        {
            // Code that copies a handler out of this slot and calls the copy directly skips the
            // forwarder, so it keeps running that handler after the slot is replaced. Only calls
            // through FUN_020AC54C follow replacements.
            Funcs.Patches.FUN_020AC54C.Invoke(ctx);
        }

        public static void FUN_020AC564(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC564.Invoke(ctx);
        }

        public static void FUN_020AC5C0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC5C0.Invoke(ctx);
        }

        public static void FUN_020AC654(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC654.Invoke(ctx);
        }

        public static void FUN_020AC7EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC7EC.Invoke(ctx);
        }

        public static void FUN_020AC820(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC820.Invoke(ctx);
        }

        public static void FUN_020AC82C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC82C.Invoke(ctx);
        }

        public static void FUN_020AC8EC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC8EC.Invoke(ctx);
        }

        public static void FUN_020AC8F8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC8F8.Invoke(ctx);
        }

        public static void FUN_020AC930(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC930.Invoke(ctx);
        }

        public static void FUN_020AC9B8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC9B8.Invoke(ctx);
        }

        public static void FUN_020AC9C8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AC9C8.Invoke(ctx);
        }

        public static void FUN_020ACA68(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACA68.Invoke(ctx);
        }

        public static void FUN_020ACADC(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACADC.Invoke(ctx);
        }

        public static void FUN_020ACB58(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACB58.Invoke(ctx);
        }

        public static void FUN_020ACBE4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACBE4.Invoke(ctx);
        }

        public static void FUN_020ACCA0(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACCA0.Invoke(ctx);
        }

        public static void FUN_020ACE8C(RecompContext ctx)
        {
            Funcs.Patches.FUN_020ACE8C.Invoke(ctx);
        }

        public static void FUN_020ACF3C(RecompContext ctx)
        {
            // The forwarder never substitutes another object for ctx, so a handler that needs
            // separate working state has to build it itself rather than expect a fresh one here.
            Funcs.Patches.FUN_020ACF3C.Invoke(ctx);
        }

        public static void FUN_020AD080(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD080.Invoke(ctx);
        }

        public static void FUN_020AD120(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD120.Invoke(ctx);
        }

        public static void FUN_020AD184(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD184.Invoke(ctx);
        }

        public static void FUN_020AD250(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD250.Invoke(ctx);
        }

        public static void FUN_020AD270(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD270.Invoke(ctx);
        }

        public static void FUN_020AD4A8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD4A8.Invoke(ctx);
        }

        public static void FUN_020AD4E8(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD4E8.Invoke(ctx);
        }

        public static void FUN_020AD528(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD528.Invoke(ctx);
        }

        public static void FUN_020AD5B4(RecompContext ctx)
        {
            Funcs.Patches.FUN_020AD5B4.Invoke(ctx);
        }

        public static void FUN_020AD5D8(RecompContext ctx)
        {
            // Adding a routine means adding a forwarder shaped like this one and a Patches member
            // of the same name. With only the forwarder the build fails, while a Patches member
            // with no forwarder can be reached only through Funcs.Patches directly.
            Funcs.Patches.FUN_020AD5D8.Invoke(ctx);
        }
    }
}
