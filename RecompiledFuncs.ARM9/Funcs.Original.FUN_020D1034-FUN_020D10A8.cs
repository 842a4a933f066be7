/*
 * Runs five consecutive Thumb routines of the ARM9 program against a shared RecompContext. Each
 * takes arguments in R0–R3, keeps its frame in guest memory at R13, returns in R0 and adds its
 * cost to Scheduler.Cycles. The first advances a multiply-add generator held in a three-word block
 * and can scale the result to a range. The second fills fields of an object after calling
 * FUN_0202B040, the next two pass an object to other routines and hand it back, and the last
 * copies object fields and constants to fixed addresses from 0x04000454 to 0x04000504. Every
 * routine has the same frame: it notes entry, may resume at a saved label, charges fetch cycles,
 * services due events, pushes registers, runs the body, then pops a target and either returns,
 * re-enters a label, throws JumpError or redirects through Recomp.IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Advances the three-word state at R0: word 0 becomes word0*word1+word2, wrapping at 32
        /// bits, and is stored back. R0 gets the high half of the new state, or, when R1 is
        /// nonzero, that high half times R1 shifted right 16, which stays below R1 for R1 up to
        /// 0xFFFF. Example: high half 0x8000 and R1 = 10 give 0x50000 &gt;&gt; 16 = 5.
        /// </summary>
        public static void FUN_020D1034(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D1034);
            // The return address with the Thumb bit cleared. The exit compares the popped target
            // with it to choose between a plain return and a redirected jump.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // A pending resume enters at an internal label instead of the start. Each address is
            // tried in turn, and when neither matches the routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D104A)) goto L_020D104A;

                if (Recomp.TakePendingResume(0x020D1050)) goto L_020D1050;
            }

            // Fetch cost for the whole first block is charged up front. Example:
            // 0x020D1034–0x020D103F is six halfwords in the 32-byte window at 0x020D1020, and
            // 0x020D1040–0x020D1045 is three in the next window.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1020, 6, true) + CPUTiming.FetchCycles(0x020D1040, 3, true);
            Recomp.NoteBlock(ctx, 0x020D1034);
            // Due events run before the block body, so they see the cycle count at block entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D1034);
            /* 020d1034 push {r4,r14} */
            {
                // Stores R4 and then R14 below the stack pointer, lowest register at the lowest
                // address, and only then lowers R13 by 8. SequentialSaving takes back part of the
                // charge for the two sequential writes.
                uint t0 = ctx.R13;
                uint t1 = t0 - 8;
                Memory.Write32(t1, ctx.R4); Memory.Write32(t1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
                ctx.R13 = t0 - 8;
            }
            /* 020d1036 ldr r3,[r0,#0x4] */
            ctx.R3 = Loads.Word(ctx.R0 + 0x4);
            /* 020d1038 ldr r2,[r0] */
            ctx.R2 = Loads.Word(ctx.R0);
            /* 020d103a ldr r4,[r0,#0x8] */
            ctx.R4 = Loads.Word(ctx.R0 + 0x8);
            /* 020d103c mul r2,r3,r2 */
            {
                // Only the low 32 bits of the product are kept, as in the guest multiply. The
                // state therefore wraps silently on overflow.
                uint _r = ctx.R3 * ctx.R2;
                ctx.R2 = _r;
            }
            /* 020d103e add r2,r4,r2 */
            ctx.R2 = ctx.R4 + ctx.R2;
            /* 020d1040 str r2,[r0] */
            Memory.Write32(ctx.R0, ctx.R2);
            /* 020d1042 cmp r1,#0x0 */
            {
                // Comparing with zero sets only Z and V here, and the branch below reads Z alone.
                uint __a = ctx.R1, __b = 0x00000000u, __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
            }
            /* 020d1044 bne 0x20d104a */
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D104A, true);
                goto L_020D104A;
            }
            // R1 == 0 path: the result is the unscaled high 16 bits of the new state, and control
            // skips the scaling to reach the shared tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1040, 2, true);
            /* 020d1046 lsr r0,r2,#0x10 */
            ctx.R0 = ctx.R2 >> 16;
            /* 020d1048 b 0x20d1050 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1050, true);
            goto L_020D1050;
        // Scaling path, also a resume target. (high half × R1) >> 16 is the integer part of R1 ×
        // high/65536. When R1 exceeds 0xFFFF the product can pass 32 bits and wrap.
        L_020D104A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1040, 3, true);
            /* 020d104a lsr r0,r2,#0x10 */
            ctx.R0 = ctx.R2 >> 16;
            /* 020d104c mul r1,r0,r1 */
            {
                uint _r = ctx.R0 * ctx.R1;
                ctx.R1 = _r;
            }
            /* 020d104e lsr r0,r1,#0x10 */
            ctx.R0 = ctx.R1 >> 16;
        // Shifting left and then right by 16 keeps only the low halfword, so R0 ends at 0xFFFF or
        // less. On the unscaled path the value already fits and passes through unchanged.
        L_020D1050:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D1040, 3, true);
            /* 020d1050 lsl r0,r0,#0x10 */
            ctx.R0 = ctx.R0 << 16;
            /* 020d1052 lsrs r0,r0,#0x10 */
            {
                uint __r = ctx.R0 >> 16;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                // Carry is bit 15, the last bit a logical right shift by 16 pushes out.
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = __r;
            }
            /* 020d1054 pop {r4,r15} */
            uint _target;
            {
                // Reloads R4 and the return target from the frame pushed at entry, then releases
                // its 8 bytes.
                uint _b = ctx.R13;
                ctx.R4 = Memory.Read32(_b + 0);
                _target = Memory.Read32(_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 2, false);
                ctx.R13 = _b + 8;
            }
            // Jump cost depends on whether the popped target has the Thumb bit set.
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            {
                uint _t = _target & 0xFFFFFFFE;
                // A target other than the entry return address is handled three ways. An internal
                // label is re-entered, any other address in this body throws JumpError, and
                // anything else runs through IndirectJump followed by TailJump with the saved R14
                // and the entry return address.
                if (_t != lr)
                {
                    if (_t == 0x020D104Au) goto L_020D104A;
                    if (_t == 0x020D1050u) goto L_020D1050;
                    // Because the subtraction is unsigned, this single test accepts only
                    // 0x020D1036 through 0x020D1055. A lower target wraps to a huge value and
                    // fails.
                    if (_t - 0x020D1036u < 32u) throw Recomp.JumpError("FUN_020D1034", 0x020D1054u, _target);
                    uint _save = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, _save, lr);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 as it stands at return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Runs FUN_0202B040 with R0–R2 unchanged, then fills the object at R0. It stores the
        /// halfword of R1 at +0x18, the constant 0x02113204 at +0, R2 at +0x2C, 0x7530 at +0x30,
        /// 0x4B&lt;&lt;14 = 0x12C000 at +0x1C and 1&lt;&lt;20 = 0x100000 at +0x20. It returns the
        /// object pointer in R0.
        /// </summary>
        public static void FUN_020D1058(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D1058);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // Resuming at the return address 0x020D1064 skips the prologue and the call and
            // continues with the stores after it.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D1064)))
            {
                // Four halfwords, 0x020D1058–0x020D105F, lie in the window at 0x020D1040, and the
                // two halfwords of the bl lie in the window at 0x020D1060.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1040, 4, true) + CPUTiming.FetchCycles(0x020D1060, 2, true);
                Recomp.NoteBlock(ctx, 0x020D1058);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D1058);
                /* 020d1058 push {r4-r6,r14} */
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0 - 16;
                    Memory.Write32(t1, ctx.R4); Memory.Write32(t1 + 4, ctx.R5); Memory.Write32(t1 + 8, ctx.R6); Memory.Write32(t1 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, true);
                    ctx.R13 = t0 - 16;
                }
                /* 020d105a mov r5,r0 */
                ctx.R5 = ctx.R0;
                /* 020d105c mov r4,r1 */
                ctx.R4 = ctx.R1;
                /* 020d105e adds r6,r2,#0x0 */
                {
                    // R5 and R4 already hold R0 and R1, and R6 now takes R2. All three inputs sit
                    // in registers the callee keeps under the ARM procedure call standard, so they
                    // are still valid after the call.
                    uint __a = ctx.R2, __b = 0x00000000u, __r = __a + __b;
                    ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                    ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                    ctx.R6 = __r;
                }
                // The branch cost is charged before the callee runs, as the guest pays it when
                // taking the bl.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B040, true);
                /* 020d1060 bl 0x202b040 */
                ctx.R14 = 0x020D1065;
                // R14 holds 0x020D1065, the return address with the Thumb bit. The active-call
                // record and the resume test use the even address 0x020D1064.
                Recomp.PushActiveCall(0x020D1064);
                Funcs.FUN_0202B040(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and does not resume here, return at once so it keeps
                // propagating. Otherwise continue as if the call returned normally.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1064)) return;
            }
            // One extra cycle, plus fetches for the 14 halfwords from 0x020D1064 to the end of the
            // pop.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D1060, 14, true);
            // Charges the read of the literal word at 0x020D1080 that supplies the constant in the
            // next load.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1080);
            /* 020d1064 ldr r0,=0x2113204 */
            ctx.R0 = 0x02113204;
            /* 020d1066 strh r4,[r5,#0x18] */
            Memory.Write16(ctx.R5 + 0x18, (ushort)ctx.R4);
            /* 020d1068 str r0,[r5] */
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1084);
            /* 020d106a ldr r0,=0x7530 */
            ctx.R0 = 0x00007530;
            /* 020d106c str r6,[r5,#0x2c] */
            Memory.Write32(ctx.R5 + 0x2C, ctx.R6);
            /* 020d106e str r0,[r5,#0x30] */
            Memory.Write32(ctx.R5 + 0x30, ctx.R0);
            /* 020d1070 mov r0,#0x4b */
            ctx.R0 = 0x0000004Bu;
            /* 020d1072 lsl r0,r0,#0xe */
            ctx.R0 = ctx.R0 << 14;
            /* 020d1074 str r0,[r5,#0x1c] */
            Memory.Write32(ctx.R5 + 0x1C, ctx.R0);
            /* 020d1076 mov r0,#0x1 */
            ctx.R0 = 0x00000001u;
            /* 020d1078 lsl r0,r0,#0x14 */
            ctx.R0 = ctx.R0 << 20;
            /* 020d107a str r0,[r5,#0x20] */
            Memory.Write32(ctx.R5 + 0x20, ctx.R0);
            /* 020d107c adds r0,r5,#0x0 */
            {
                // Returns the object pointer exactly as it arrived, with flags set from it.
                uint __a = ctx.R5, __b = 0x00000000u, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                ctx.R0 = __r;
            }
            /* 020d107e pop {r4-r6,r15} */
            uint _target;
            {
                // Restores R4–R6 and takes the return target from the 16-byte frame.
                uint _b = ctx.R13;
                ctx.R4 = Memory.Read32(_b + 0);
                ctx.R5 = Memory.Read32(_b + 4);
                ctx.R6 = Memory.Read32(_b + 8);
                _target = Memory.Read32(_b + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 4, false);
                ctx.R13 = _b + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            {
                uint _t = _target & 0xFFFFFFFE;
                // The span 0x020D105A plus 46 covers 0x020D105A through 0x020D1087, and any target
                // in it throws JumpError. This routine has no internal labels to re-enter.
                if (_t != lr) { if (_t - 0x020D105Au < 46u) throw Recomp.JumpError("FUN_020D1058", 0x020D107Eu, _target); uint _save = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, _save, lr); }
                // The Thumb bit comes from the popped target itself.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Runs FUN_0202B05C on the object in R0 and returns that same pointer. R4 keeps the
        /// pointer across the call, and the return sets flags from it.
        /// </summary>
        public static void FUN_020D1088(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D1088);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // Resuming at 0x020D1090 skips the prologue and the call and goes straight to
            // restoring R0 from R4.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D1090)))
            {
                // The four halfwords 0x020D1088–0x020D108F all fall in the window at 0x020D1080.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1080, 4, true);
                Recomp.NoteBlock(ctx, 0x020D1088);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D1088);
                /* 020d1088 push {r4,r14} */
                {
                    uint t0 = ctx.R13;
                    uint t1 = t0 - 8;
                    Memory.Write32(t1, ctx.R4); Memory.Write32(t1 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
                    ctx.R13 = t0 - 8;
                }
                /* 020d108a adds r4,r0,#0x0 */
                {
                    uint __a = ctx.R0, __b = 0x00000000u, __r = __a + __b;
                    ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                    ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                    ctx.R4 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
                /* 020d108c bl 0x202b05c */
                ctx.R14 = 0x020D1091;
                Recomp.PushActiveCall(0x020D1090);
                Funcs.FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                // A discarded unwind leaves the frame pushed above in place, since the routine
                // returns before its pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1090)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D1080, 2, true);
            /* 020d1090 adds r0,r4,#0x0 */
            {
                uint __a = ctx.R4, __b = 0x00000000u, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                ctx.R0 = __r;
            }
            /* 020d1092 pop {r4,r15} */
            uint _target;
            {
                uint _b = ctx.R13;
                ctx.R4 = Memory.Read32(_b + 0);
                _target = Memory.Read32(_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 2, false);
                ctx.R13 = _b + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            {
                uint _t = _target & 0xFFFFFFFE;
                // Targets 0x020D108A through 0x020D1093 lie inside this body and throw JumpError.
                if (_t != lr) { if (_t - 0x020D108Au < 10u) throw Recomp.JumpError("FUN_020D1088", 0x020D1092u, _target); uint _save = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, _save, lr); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Calls FUN_0202B05C and then FUN_0205799C, each with the object pointer that arrived in
        /// R0, and returns that pointer. R4 carries it across both calls.
        /// </summary>
        public static void FUN_020D1094(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D1094);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // There is one resume point per call. Each continues just after its call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D109C)) goto L_020D109C;
                if (Recomp.TakePendingResume(0x020D10A2)) goto L_020D10A2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1080, 4, true);
            Recomp.NoteBlock(ctx, 0x020D1094);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D1094);
            /* 020d1094 push {r4,r14} */
            {
                uint t0 = ctx.R13;
                uint t1 = t0 - 8;
                Memory.Write32(t1, ctx.R4); Memory.Write32(t1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
                ctx.R13 = t0 - 8;
            }
            /* 020d1096 adds r4,r0,#0x0 */
            {
                uint __a = ctx.R0, __b = 0x00000000u, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            /* 020d1098 bl 0x202b05c */
            ctx.R14 = 0x020D109D;
            Recomp.PushActiveCall(0x020D109C);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            // Unwinding past the first call without resuming here returns before FUN_0205799C
            // runs.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D109C)) return;
        L_020D109C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1080, 2, true) + CPUTiming.FetchCycles(0x020D10A0, 1, true);
            /* 020d109c adds r0,r4,#0x0 */
            {
                // R0 is reloaded from R4 because the first callee may leave something else in R0.
                uint __a = ctx.R4, __b = 0x00000000u, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            /* 020d109e bl 0x205799c */
            ctx.R14 = 0x020D10A3;
            Recomp.PushActiveCall(0x020D10A2);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            // The second resume check works like the first, at return address 0x020D10A2.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D10A2)) return;
        L_020D10A2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D10A0, 2, true);
            /* 020d10a2 adds r0,r4,#0x0 */
            {
                uint __a = ctx.R4, __b = 0x00000000u, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                ctx.R0 = __r;
            }
            /* 020d10a4 pop {r4,r15} */
            uint _target;
            {
                uint _b = ctx.R13;
                ctx.R4 = Memory.Read32(_b + 0);
                _target = Memory.Read32(_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 2, false);
                ctx.R13 = _b + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            {
                uint _t = _target & 0xFFFFFFFE;
                // Targets 0x020D1096 through 0x020D10A5 lie inside this body and throw JumpError.
                if (_t != lr) { if (_t - 0x020D1096u < 16u) throw Recomp.JumpError("FUN_020D1094", 0x020D10A4u, _target); uint _save = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, _save, lr); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Stores 0x7FFF7FFF at 0x040004C0 and 0x040004C4, then calls FUN_020D1148 and FUN_020D116C
        /// with register and stack arguments. It then copies fields +0x18, +0x1C, +0x20 and +0x30
        /// of the object in R0, along with constants, to addresses derived from 0x040004C0. R4
        /// stays 0 and R7 stays 1 for the rest of the routine, and they supply the zeros and ones
        /// stored repeatedly.
        /// </summary>
        public static void FUN_020D10A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D10A8);
            uint lr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D10CA)) goto L_020D10CA;
                if (Recomp.TakePendingResume(0x020D10E0)) goto L_020D10E0;
            }

            // Twelve halfwords, 0x020D10A8–0x020D10BF, lie in the 0x020D10A0 window, and five more
            // up to the end of the first bl lie in the 0x020D10C0 window.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D10A0, 12, true) + CPUTiming.FetchCycles(0x020D10C0, 5, true);
            Recomp.NoteBlock(ctx, 0x020D10A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D10A8);
            /* 020d10a8 push {r3-r7,r14} */
            {
                // Saves R3–R7 and R14 in a 24-byte frame. The next instruction reserves 16 bytes
                // below it as the outgoing stack-argument area at [R13] through [R13+12], shared
                // by both calls.
                uint t0 = ctx.R13;
                uint t1 = t0 - 24;
                Memory.Write32(t1, ctx.R3); Memory.Write32(t1 + 4, ctx.R4); Memory.Write32(t1 + 8, ctx.R5); Memory.Write32(t1 + 12, ctx.R6); Memory.Write32(t1 + 16, ctx.R7); Memory.Write32(t1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6, true);
                ctx.R13 = t0 - 24;
            }
            /* 020d10aa sub r13,r13,#0x10 */
            ctx.R13 = ctx.R13 - 16;
            /* 020d10ac adds r5,r0,#0x0 */
            {
                uint __a = ctx.R0, __b = 0x00000000u, __r = __a + __b;
                ctx.C = __r < __a; ctx.V = ((__a ^ __r) & (__b ^ __r)) >> 31 != 0;
                // R5 keeps the object pointer across both calls. Only C and V are computed for
                // this copy.
                ctx.R5 = __r;
            }
            // Two literal words, at 0x020D1130 and 0x020D1134, are charged for the two constant
            // loads.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1130);
            /* 020d10ae ldr r0,=0x7fff7fff */
            ctx.R0 = 0x7FFF7FFF;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1134);
            /* 020d10b0 ldr r6,=0x40004c0 */
            ctx.R6 = 0x040004C0;
            /* 020d10b2 mov r4,#0x0 */
            ctx.R4 = 0x00000000u;
            /* 020d10b4 str r0,[r6] */
            Memory.Write32(ctx.R6, ctx.R0);
            /* 020d10b6 str r0,[r6,#0x4] */
            Memory.Write32(ctx.R6 + 0x4, ctx.R0);
            /* 020d10b8 ldr r0,[r5,#0x2c] */
            ctx.R0 = Loads.Word(ctx.R5 + 0x2C);
            /* 020d10ba mov r1,#0x0 */
            ctx.R1 = 0x00000000u;
            /* 020d10bc str r0,[r13] */
            Memory.Write32(ctx.R13, ctx.R0);
            /* 020d10be str r4,[r13,#0x4] */
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            /* 020d10c0 mov r0,#0x0 */
            ctx.R0 = 0x00000000u;
            /* 020d10c2 mov r2,#0x3 */
            ctx.R2 = 0x00000003u;
            /* 020d10c4 mov r3,#0x29 */
            {
                uint __t = 0x00000029u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.R3 = __t;
            }
            // FUN_020D1148 receives R0 = 0, R1 = 0, R2 = 3, R3 = 0x29, the object's word at +0x2C
            // in [R13] and zero in [R13+4].
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1148, true);
            /* 020d10c6 bl 0x20d1148 */
            ctx.R14 = 0x020D10CB;
            Recomp.PushActiveCall(0x020D10CA);
            Funcs.FUN_020D1148(ctx);
            Recomp.PopActiveCall();
            // Unwinding without resuming here skips the second call and every store below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D10CA)) return;
        // The argument area is rewritten in full before FUN_020D116C runs: stack words 0, 0, 1, 0
        // and R0–R3 all zero.
        L_020D10CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D10C0, 11, true);
            /* 020d10ca str r4,[r13] */
            Memory.Write32(ctx.R13, ctx.R4);
            /* 020d10cc str r4,[r13,#0x4] */
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            /* 020d10ce mov r7,#0x1 */
            ctx.R7 = 0x00000001u;
            /* 020d10d0 str r7,[r13,#0x8] */
            Memory.Write32(ctx.R13 + 0x8, ctx.R7);
            /* 020d10d2 str r4,[r13,#0xc] */
            Memory.Write32(ctx.R13 + 0xC, ctx.R4);
            /* 020d10d4 mov r0,#0x0 */
            ctx.R0 = 0x00000000u;
            /* 020d10d6 mov r1,#0x0 */
            ctx.R1 = 0x00000000u;
            /* 020d10d8 mov r2,#0x0 */
            ctx.R2 = 0x00000000u;
            /* 020d10da mov r3,#0x0 */
            {
                uint __t = 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.R3 = __t;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D116C, true);
            /* 020d10dc bl 0x20d116c */
            ctx.R14 = 0x020D10E1;
            Recomp.PushActiveCall(0x020D10E0);
            Funcs.FUN_020D116C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D10E0)) return;
        // Charges one cycle plus fetches for the 39 halfwords from 0x020D10E0 through the pop,
        // across three windows. R6 still holds 0x040004C0, so each target is R6 minus an offset.
        // 0x04000480 gets the zero-extended halfword at +0x18 and 0x04000454 gets zero. 0x0400046C
        // gets words +0x1C and +0x20 and then 0x1000, and 0x04000470 gets zero twice and then word
        // +0x30.
        L_020D10E0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D10E0, 16, true) + CPUTiming.FetchCycles(0x020D1100, 16, true) + CPUTiming.FetchCycles(0x020D1120, 7, true);
            /* 020d10e0 mov r0,r6 */
            ctx.R0 = ctx.R6;
            /* 020d10e2 ldrh r1,[r5,#0x18] */
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x18);
            /* 020d10e4 sub r0,r0,#0x40 */
            ctx.R0 = ctx.R0 - 64;
            /* 020d10e6 str r1,[r0] */
            Memory.Write32(ctx.R0, ctx.R1);
            /* 020d10e8 mov r0,r6 */
            ctx.R0 = ctx.R6;
            /* 020d10ea sub r0,r0,#0x6c */
            ctx.R0 = ctx.R0 - 108;
            /* 020d10ec str r4,[r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            /* 020d10ee mov r1,r6 */
            ctx.R1 = ctx.R6;
            /* 020d10f0 ldr r2,[r5,#0x20] */
            ctx.R2 = Loads.Word(ctx.R5 + 0x20);
            /* 020d10f2 ldr r0,[r5,#0x1c] */
            ctx.R0 = Loads.Word(ctx.R5 + 0x1C);
            /* 020d10f4 sub r1,r1,#0x54 */
            ctx.R1 = ctx.R1 - 84;
            /* 020d10f6 str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            /* 020d10f8 str r2,[r1] */
            Memory.Write32(ctx.R1, ctx.R2);
            /* 020d10fa lsl r0,r7,#0xc */
            ctx.R0 = ctx.R7 << 12;
            /* 020d10fc str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            /* 020d10fe mov r0,r6 */
            ctx.R0 = ctx.R6;
            /* 020d1100 ldr r1,[r5,#0x30] */
            ctx.R1 = Loads.Word(ctx.R5 + 0x30);
            /* 020d1102 sub r0,r0,#0x50 */
            ctx.R0 = ctx.R0 - 80;
            /* 020d1104 str r4,[r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            /* 020d1106 str r4,[r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            /* 020d1108 str r1,[r0] */
            Memory.Write32(ctx.R0, ctx.R1);
            /* 020d110a mov r1,r6 */
            ctx.R1 = ctx.R6;
            // 1 goes to R6+0x40 = 0x04000500. R1 then points at 0x0400048C, which receives eight
            // stores alternating a constant and zero. As with the earlier runs to a single
            // address, each store is a separate write, and their order and count are what the
            // sequence preserves.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1138);
            /* 020d110c ldr r0,=0xf000f000 */
            ctx.R0 = 0xF000F000;
            /* 020d110e str r7,[r6,#0x40] */
            Memory.Write32(ctx.R6 + 0x40, ctx.R7);
            /* 020d1110 subs r1,r1,#0x34 */
            {
                // 0x040004C0 - 0x34 = 0x0400048C. No borrow occurs, so C is set.
                uint __a = ctx.R1, __b = 0x00000034u, __r = __a - __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
                ctx.R1 = __r;
            }
            /* 020d1112 str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D113C);
            /* 020d1114 ldr r0,=0xf0001000 */
            ctx.R0 = 0xF0001000;
            /* 020d1116 str r4,[r1] */
            Memory.Write32(ctx.R1, ctx.R4);
            /* 020d1118 str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1140);
            /* 020d111a ldr r0,=0x10001000 */
            ctx.R0 = 0x10001000;
            /* 020d111c str r4,[r1] */
            Memory.Write32(ctx.R1, ctx.R4);
            /* 020d111e str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D1144);
            /* 020d1120 ldr r0,=0x1000f000 */
            ctx.R0 = 0x1000F000;
            /* 020d1122 str r4,[r1] */
            Memory.Write32(ctx.R1, ctx.R4);
            /* 020d1124 str r0,[r1] */
            Memory.Write32(ctx.R1, ctx.R0);
            /* 020d1126 str r4,[r1] */
            Memory.Write32(ctx.R1, ctx.R4);
            /* 020d1128 str r4,[r6,#0x44] */
            Memory.Write32(ctx.R6 + 0x44, ctx.R4);
            /* 020d112a add r13,r13,#0x10 */
            ctx.R13 = ctx.R13 + 16;
            /* 020d112c pop {r3-r7,r15} */
            uint _target;
            {
                // The 16-byte argument area was released just above, so R13 points back at the
                // 24-byte frame. This pops R3–R7 and the return target from it.
                uint _b = ctx.R13;
                ctx.R3 = Memory.Read32(_b + 0);
                ctx.R4 = Memory.Read32(_b + 4);
                ctx.R5 = Memory.Read32(_b + 8);
                ctx.R6 = Memory.Read32(_b + 12);
                ctx.R7 = Memory.Read32(_b + 16);
                _target = Memory.Read32(_b + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 6, false);
                ctx.R13 = _b + 24;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            {
                uint _t = _target & 0xFFFFFFFE;
                // 0x020D10AA plus 158 covers 0x020D10AA through 0x020D1147, including the literal
                // words after the pop, and any target there throws JumpError.
                if (_t != lr) { if (_t - 0x020D10AAu < 158u) throw Recomp.JumpError("FUN_020D10A8", 0x020D112Cu, _target); uint _save = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, _save, lr); }
                // As in the other routines, the CPSR Thumb bit follows bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
            }
        }
    }
}
