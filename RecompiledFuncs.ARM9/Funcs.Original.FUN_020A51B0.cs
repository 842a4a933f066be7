/*
 * Runs one guest Thumb routine at 0x020a51b0 against the ARM9 context. It saves R4 and the return
 * address on the guest stack and calls one of two helpers, picked by whether R1 is negative; on
 * the non-negative path it passes R1 + word[R4+40] - 1. It then compares the first word at the R0
 * those helpers leave against four fixed tags. Each matching tag returns a word two pointer hops
 * from R0, and any other tag calls FUN_020A41AC with the entry R0 kept in R4. Every exit pops the
 * frame and either returns normally or redirects when the popped address differs from the entry
 * R14, while resume labels let an unwound call re-enter mid-routine.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works only through ctx: R0 is dereferenced at +40 and R1 is tested as a signed value on
        /// entry, and R0 carries the result back to the caller.
        /// </summary>
        public static void FUN_020A51B0(RecompContext ctx)
        {
            // entry: 020a51b0
            Recomp.NoteEntry(0x020a51b0);

                        // Holds the entry return address with the Thumb bit cleared; each exit
                        // compares the popped return address against it to choose between a plain
                        // return and a redirect.
                        var savedLSB = ctx.R14 & 0xFFFFFFFEu;
            // When an earlier unwind left a pending resume address, control jumps straight to the
            // matching label and skips the prologue; the list covers the after-call points and the
            // internal branch targets.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a51c2))
                    goto L_020a51c2;
                if (Recomp.TakePendingResume(0x020a51c4))
                    goto L_020a51c4;
                if (Recomp.TakePendingResume(0x020a51c8))
                    goto L_020a51c8;
                if (Recomp.TakePendingResume(0x020a51da))
                    goto L_020a51da;
                if (Recomp.TakePendingResume(0x020a51e4))
                    goto L_020a51e4;
                if (Recomp.TakePendingResume(0x020a51ec))
                    goto L_020a51ec;
                if (Recomp.TakePendingResume(0x020a51f2))
                    goto L_020a51f2;
                if (Recomp.TakePendingResume(0x020a51f8))
                    goto L_020a51f8;
                if (Recomp.TakePendingResume(0x020a51fe))
                    goto L_020a51fe;
                if (Recomp.TakePendingResume(0x020a5204))
                    goto L_020a5204;
                if (Recomp.TakePendingResume(0x020a520a))
                    goto L_020a520a;
            }
            // Charges the fetch cost of this block, then lets pending scheduler events run once
            // the cycle count reaches NextEvent, before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51a0, 4, true);
            Recomp.NoteBlock(ctx, 0x020a51b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a51b0);
            // Stores R4 and then R14 into the 8 bytes below the stack pointer, with R4 at the
            // lower address, and only then lowers R13; every exit reads them back in this same
            // layout.
            var r13 = ctx.R13;
            var ea = r13 - 8;
            Memory.Write32(ea + 0, ctx.R4);
            Memory.Write32(ea + 4, ctx.R14);
            // Subtracts the sequential-access saving for the two-word store from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
            ctx.R13 = r13 - 8;
            // R4 keeps the entry R0 across the calls below, because the fallback path at
            // 0x020a5204 passes it on to FUN_020A41AC.
            ctx.R4 = ctx.R0;
            // Compares R1 with zero. Signed less-than is N != V, and V is set when the operand
            // signs differ and the result sign differs from lhs; for example R1 = 0xFFFFFFFF gives
            // N true and V false, so the branch to 0x020a51c4 is taken.
            var lhs = ctx.R1;
            var rhs = 0x00000000u;
            var res = lhs - rhs;
            ctx.N = ((int)res) < 0;
            ctx.Z = (res) == 0;
            ctx.C = lhs >= rhs;
            ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res))) < 0;
            // blt 020a51c4
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51c4, true);
                goto L_020a51c4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51a0, 4, true) + CPUTiming.FetchCycles(0x020a51c0, 1, true);
            // On the non-negative path R1 becomes R1 + word[R4 + 40] - 1 before the call; for
            // example R1 = 3 and a stored word of 10 give 12. The flags from the subtraction stay
            // in ctx.
            ctx.R2 = Loads.Word((ctx.R4 + 40));
            ctx.R1 = ctx.R1 + ctx.R2;
            var lhs1 = ctx.R1;
            var rhs1 = 0x00000001u;
            var res1 = lhs1 - rhs1;
            ctx.N = ((int)res1) < 0;
            ctx.Z = (res1) == 0;
            ctx.C = lhs1 >= rhs1;
            ctx.V = ((int)((lhs1 ^ rhs1) & (lhs1 ^ res1))) < 0;
            ctx.R1 = res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034, true);
            // R14 gets the after-call address with bit 0 set, which marks a Thumb return, while
            // the active-call stack records the same address without that bit.
            ctx.R14 = 0x020a51c3;
            Recomp.PushActiveCall(0x020a51c2);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, execution continues here only when TryResumeAt accepts
            // this address; otherwise the routine returns at once with R13 still lowered by 8.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020a51c2))
                    return;
                goto L_020a51c2;
            }
            L_020a51c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 1, true);
            // After FUN_020B0034 returns, control skips the negative-R1 call and joins the tag
            // check.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51c8, true);
            goto L_020a51c8;
            // Negative-R1 path: calls FUN_020B0028 with R1 unchanged.
            L_020a51c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = 0x020a51c9;
            Recomp.PushActiveCall(0x020a51c8);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020a51c8))
                    return;
                goto L_020a51c8;
            }
            L_020a51c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 4, true);
            // R0 here is whatever the helper that just ran left in it, and its first word is the
            // tag that picks the result. R2 starts from the literal 0x08000040 read at 0x020a520c.
            ctx.R1 = Loads.Word((ctx.R0 + 0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a520c);
            ctx.R2 = 0x08000040;
            var lhs2 = ctx.R1;
            var rhs2 = ctx.R2;
            var res2 = lhs2 - rhs2;
            ctx.N = ((int)res2) < 0;
            ctx.Z = (res2) == 0;
            ctx.C = lhs2 >= rhs2;
            ctx.V = ((int)((lhs2 ^ rhs2) & (lhs2 ^ res2))) < 0;
            // bgt 020a51da
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51da, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 1, true);
                // bge 020a51f8
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51f8, true);
                    goto L_020a51f8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 3, true);
                // R2 becomes 0x08000040 - 0x30 = 0x08000010. An equal tag takes the offset-20
                // load, and any other smaller tag goes to the fallback call.
                ctx.R2 = ctx.R2 - 0x00000030;
                var lhs3 = ctx.R1;
                var rhs3 = ctx.R2;
                var res3 = lhs3 - rhs3;
                ctx.N = ((int)res3) < 0;
                ctx.Z = (res3) == 0;
                ctx.C = lhs3 >= rhs3;
                ctx.V = ((int)((lhs3 ^ rhs3) & (lhs3 ^ res3))) < 0;
                // beq 020a51ec
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51ec, true);
                    goto L_020a51ec;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5204, true);
                goto L_020a5204;
            }
            L_020a51da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51c0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5210);
            // Second chain, for tags above 0x08000040: the literal from 0x020a5210 is 0x0a000020.
            // A greater tag goes on, an equal tag takes the offset-40 load, and anything in
            // between falls back.
            ctx.R2 = 0x0a000020;
            var lhs4 = ctx.R1;
            var rhs4 = ctx.R2;
            var res4 = lhs4 - rhs4;
            ctx.N = ((int)res4) < 0;
            ctx.Z = (res4) == 0;
            ctx.C = lhs4 >= rhs4;
            ctx.V = ((int)((lhs4 ^ rhs4) & (lhs4 ^ res4))) < 0;
            // bgt 020a51e4
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51e4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51e0, 1, true);
                // beq 020a51f2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51f2, true);
                    goto L_020a51f2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51e0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5204, true);
                goto L_020a5204;
            }
            L_020a51e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51e0, 3, true);
            // R2 becomes 0x0a000020 + 0x60 = 0x0a000080; only an exact match takes the load at
            // 0x020a51fe, and every other tag falls back.
            ctx.R2 = ctx.R2 + 0x00000060;
            var lhs5 = ctx.R1;
            var rhs5 = ctx.R2;
            var res5 = lhs5 - rhs5;
            ctx.N = ((int)res5) < 0;
            ctx.Z = (res5) == 0;
            ctx.C = lhs5 >= rhs5;
            ctx.V = ((int)((lhs5 ^ rhs5) & (lhs5 ^ res5))) < 0;
            // beq 020a51fe
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a51fe, true);
                goto L_020a51fe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a51e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5204, true);
            goto L_020a5204;
            // Tag 0x08000010: the result is word[word[R0 + 4] + 20].
            L_020a51ec:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a51e0, 3, true);
            ctx.R0 = Loads.Word((ctx.R0 + 4));
            ctx.R0 = Loads.Word((ctx.R0 + 20));
            var r131 = ctx.R13;
            var ea3 = r131;
            // Pops R4 and the return address from the layout written at entry and releases the 8
            // bytes.
            ctx.R4 = Memory.Read32(ea3 + 0);
            var ret2 = Memory.Read32(ea3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
            ctx.R13 = r131 + 8;
            // The cost of the return depends on the target's mode bit, which selects Thumb when
            // bit 0 is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(ret2, (ret2 & 1) != 0);
            // A popped address equal to the entry return address is an ordinary return; any other
            // value means the stacked slot changed, and control is redirected.
            if ((ret2 & ~1u) != savedLSB)
            {
                // A popped address that matches one of this routine's branch targets continues at
                // that label within this same call.
                switch (ret2 & ~1u)
                {
                    case 0x020a51c4: goto L_020a51c4;
                    case 0x020a51c8: goto L_020a51c8;
                    case 0x020a51da: goto L_020a51da;
                    case 0x020a51e4: goto L_020a51e4;
                    case 0x020a51ec: goto L_020a51ec;
                    case 0x020a51f2: goto L_020a51f2;
                    case 0x020a51f8: goto L_020a51f8;
                    case 0x020a51fe: goto L_020a51fe;
                    case 0x020a5204: goto L_020a5204;
                }
                // Unsigned wraparound turns this into one range test covering 0x020a51b2 through
                // 0x020a5213. An address in that range with no label raises JumpError; for example
                // 0x020a51c0 - 0x020a51b2 = 14, which is below 98. Addresses below the range wrap
                // to large values and fail the test.
                if ((ret2 & ~1u) - 0x020a51b2u < 98u)
                    throw Recomp.JumpError("FUN_020A51B0", 0x020a51f0, ret2);
                // An address outside the routine goes to IndirectJump, and TailJump then receives
                // the current R14 and the entry return address.
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret2);
                Recomp.TailJump(ctx, lr, savedLSB);
            }
            // Bit 5 of CPSR is the Thumb state flag, and it is set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret2 & 1) << 5, 0xFF);
            return;
            // Tag 0x0a000020: the result is word[word[R0 + 4] + 40].
            L_020a51f2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a51e0, 3, true);
            ctx.R0 = Loads.Word((ctx.R0 + 4));
            ctx.R0 = Loads.Word((ctx.R0 + 40));
            var r134 = ctx.R13;
            var ea4 = r134;
            ctx.R4 = Memory.Read32(ea4 + 0);
            var ret3 = Memory.Read32(ea4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea4, 2, false);
            ctx.R13 = r134 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret3, (ret3 & 1) != 0);
            if ((ret3 & ~1u) != savedLSB)
            {
                switch (ret3 & ~1u)
                {
                    case 0x020a51c4: goto L_020a51c4;
                    case 0x020a51c8: goto L_020a51c8;
                    case 0x020a51da: goto L_020a51da;
                    case 0x020a51e4: goto L_020a51e4;
                    case 0x020a51ec: goto L_020a51ec;
                    case 0x020a51f2: goto L_020a51f2;
                    case 0x020a51f8: goto L_020a51f8;
                    case 0x020a51fe: goto L_020a51fe;
                    case 0x020a5204: goto L_020a5204;
                }
                // Same range test as the other exits; this one passes 0x020a51f6 as the location
                // of the exit.
                if ((ret3 & ~1u) - 0x020a51b2u < 98u)
                    throw Recomp.JumpError("FUN_020A51B0", 0x020a51f6, ret3);
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret3);
                Recomp.TailJump(ctx, lr, savedLSB);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret3 & 1) << 5, 0xFF);
            return;
            // Tag 0x08000040: the result is word[word[R0 + 4] + 28].
            L_020a51f8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a51e0, 3, true);
            ctx.R0 = Loads.Word((ctx.R0 + 4));
            ctx.R0 = Loads.Word((ctx.R0 + 28));
            var r137 = ctx.R13;
            var ea5 = r137;
            ctx.R4 = Memory.Read32(ea5 + 0);
            var ret4 = Memory.Read32(ea5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea5, 2, false);
            ctx.R13 = r137 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret4, (ret4 & 1) != 0);
            if ((ret4 & ~1u) != savedLSB)
            {
                switch (ret4 & ~1u)
                {
                    case 0x020a51c4: goto L_020a51c4;
                    case 0x020a51c8: goto L_020a51c8;
                    case 0x020a51da: goto L_020a51da;
                    case 0x020a51e4: goto L_020a51e4;
                    case 0x020a51ec: goto L_020a51ec;
                    case 0x020a51f2: goto L_020a51f2;
                    case 0x020a51f8: goto L_020a51f8;
                    case 0x020a51fe: goto L_020a51fe;
                    case 0x020a5204: goto L_020a5204;
                }
                if ((ret4 & ~1u) - 0x020a51b2u < 98u)
                    throw Recomp.JumpError("FUN_020A51B0", 0x020a51fc, ret4);
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret4);
                Recomp.TailJump(ctx, lr, savedLSB);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret4 & 1) << 5, 0xFF);
            return;
            // Tag 0x0a000080: the same two loads as tag 0x08000040 give the same offset-28 result,
            // with a different fetch cost.
            L_020a51fe:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a51e0, 1, true) + CPUTiming.FetchCycles(0x020a5200, 2, true);
            ctx.R0 = Loads.Word((ctx.R0 + 4));
            ctx.R0 = Loads.Word((ctx.R0 + 28));
            var r140 = ctx.R13;
            var ea6 = r140;
            ctx.R4 = Memory.Read32(ea6 + 0);
            var ret5 = Memory.Read32(ea6 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea6, 2, false);
            ctx.R13 = r140 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret5, (ret5 & 1) != 0);
            if ((ret5 & ~1u) != savedLSB)
            {
                switch (ret5 & ~1u)
                {
                    case 0x020a51c4: goto L_020a51c4;
                    case 0x020a51c8: goto L_020a51c8;
                    case 0x020a51da: goto L_020a51da;
                    case 0x020a51e4: goto L_020a51e4;
                    case 0x020a51ec: goto L_020a51ec;
                    case 0x020a51f2: goto L_020a51f2;
                    case 0x020a51f8: goto L_020a51f8;
                    case 0x020a51fe: goto L_020a51fe;
                    case 0x020a5204: goto L_020a5204;
                }
                if ((ret5 & ~1u) - 0x020a51b2u < 98u)
                    throw Recomp.JumpError("FUN_020A51B0", 0x020a5202, ret5);
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret5);
                Recomp.TailJump(ctx, lr, savedLSB);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret5 & 1) << 5, 0xFF);
            return;
            L_020a5204:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5200, 3, true);
            // Fallback: R0 = R4 + 0 copies the entry R0 and sets N and Z from it. C and V always
            // come out false, because nothing is added.
            var lhs7 = ctx.R4;
            var rhs7 = 0x00000000u;
            var res7 = lhs7 + rhs7;
            ctx.N = ((int)res7) < 0;
            ctx.Z = (res7) == 0;
            ctx.C = res7 < lhs7;
            ctx.V = ((int)((lhs7 ^ res7) & (rhs7 ^ res7))) < 0;
            ctx.R0 = res7;
            // Calls FUN_020A41AC with R1 and R2 as the tag comparison left them; whatever it
            // leaves in R0 is passed back to the caller unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a41ac, true);
            ctx.R14 = 0x020a520b;
            Recomp.PushActiveCall(0x020a520a);
            Funcs.FUN_020A41AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x020a520a))
                    return;
                goto L_020a520a;
            }
            // This is the resume point after FUN_020A41AC; from here the routine only pops the
            // frame and returns.
            L_020a520a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5200, 1, true);
            var r143 = ctx.R13;
            var ea7 = r143;
            ctx.R4 = Memory.Read32(ea7 + 0);
            var ret6 = Memory.Read32(ea7 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea7, 2, false);
            ctx.R13 = r143 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret6, (ret6 & 1) != 0);
            if ((ret6 & ~1u) != savedLSB)
            {
                switch (ret6 & ~1u)
                {
                    case 0x020a51c4: goto L_020a51c4;
                    case 0x020a51c8: goto L_020a51c8;
                    case 0x020a51da: goto L_020a51da;
                    case 0x020a51e4: goto L_020a51e4;
                    case 0x020a51ec: goto L_020a51ec;
                    case 0x020a51f2: goto L_020a51f2;
                    case 0x020a51f8: goto L_020a51f8;
                    case 0x020a51fe: goto L_020a51fe;
                    case 0x020a5204: goto L_020a5204;
                }
                if ((ret6 & ~1u) - 0x020a51b2u < 98u)
                    throw Recomp.JumpError("FUN_020A51B0", 0x020a520a, ret6);
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret6);
                Recomp.TailJump(ctx, lr, savedLSB);
            }
            // The Thumb bit is taken from the popped address, as on the other exits, before
            // control goes back to the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret6 & 1) << 5, 0xFF);
            return;
        }
    }
}
