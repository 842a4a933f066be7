/*
 * Two Thumb routines are emulated on a shared RecompContext: each pushes two registers, calls
 * other routines with a synthesized link register, returns 0 in R0 and pops back to its caller.
 * Every block adds its fetch cost to Scheduler.Cycles and runs pending events once the count
 * reaches NextEvent. Each call is wrapped in PushActiveCall/PopActiveCall, and a pending resume
 * lets a re-entered routine jump straight to the instruction after the call it was in. If the
 * popped return address differs from the caller's link register, control goes through
 * IndirectJump/TailJump, or JumpError when it points inside the routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x020A63C8 (unnamed).
        /// Callees: Memory, FUN_020A4388
        /// </summary>
        public static void FUN_020A63C8(RecompContext ctx) {
            Recomp.NoteEntry(0x020A63C8u);
            // The Thumb bit is cleared so this can be compared with the popped link value at the
            // end.
            var returnAddress = ctx.R14 & ~1u;
            // Resuming at entry+6, the instruction after the call, skips the push and the call
            // because the stack frame already exists from the earlier pass.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020A63C8u + 6)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63C0u, 3, true);
                Recomp.NoteBlock(ctx, 0x020A63C8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A63C8u);
                var __sp = ctx.R13;
                // R3 goes to the lower word and R14 to the upper one, the order a Thumb PUSH uses
                // and the epilogue reads back.
                var __stackBase = __sp - 8u;
                Memory.Write32(__stackBase, ctx.R3);
                Memory.Write32(__stackBase + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackBase, 2, true);
                ctx.R13 = __sp - 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4388u, true);
                // 0x020A63CF is entry+6 with bit 0 set, so the callee returns here in Thumb state.
                ctx.R14 = 0x020A63CFu;
                Recomp.PushActiveCall(0x020A63C8u + 6);
                Funcs.FUN_020A4388(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A63C8u + 6)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A63C0u, 2, true);
            // A MOVS of zero gives R0 = 0 with N clear and Z set; C and V keep their values.
            var __result = 0u;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            ctx.R0 = __result;
            var __sp_1 = ctx.R13;
            var __stackBase_1 = __sp_1;
            ctx.R3 = Memory.Read32(__stackBase_1);
            var r14_1 = Memory.Read32(__stackBase_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackBase_1, 2, false);
            ctx.R13 = __sp_1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
            if ((r14_1 & ~1u) != returnAddress) {
                // The unsigned subtraction rejects only 0x020A63CA through 0x020A63D1; the entry
                // address itself wraps to 0xFFFFFFFE and goes to IndirectJump instead.
                if ((r14_1 & ~1u) - (0x020A63C8u + 2) < 0x8u) throw Recomp.JumpError("FUN_020A63C8", 0x020A63C8u + 8, r14_1);
                var __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, r14_1);
                // The saved R14 and the caller's original return address let TailJump settle where
                // execution continues after the indirect target.
                Recomp.TailJump(ctx, __returnAddress, returnAddress);
            }
            // CPSR bit 5 is the Thumb state bit, set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_1 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// 0x020A63D4 (unnamed).
        /// Callees: Memory, FUN_020B0034, FUN_020ADBCC, FUN_020A43E8
        /// </summary>
        public static void FUN_020A63D4(RecompContext ctx) {
            Recomp.NoteEntry(0x020A63D4u);
            var returnAddress = ctx.R14 & ~1u;
            // There are four resume points, one after each of the three calls and one at the
            // shared block at +0x1C.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A63D4u + 0xC)) goto L_020A63E0;
                if (Recomp.TakePendingResume(0x020A63D4u + 0x14)) goto L_020A63E8;
                if (Recomp.TakePendingResume(0x020A63D4u + 0x1C)) goto L_020A63F0;
                if (Recomp.TakePendingResume(0x020A63D4u + 0x22)) goto L_020A63F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63C0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020A63D4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A63D4u);
            var __sp = ctx.R13;
            var __stackBase = __sp - 8u;
            Memory.Write32(__stackBase, ctx.R4);
            Memory.Write32(__stackBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackBase, 2, true);
            ctx.R13 = __sp - 8u;
            // R4 keeps the incoming argument across all three calls and is restored from the stack
            // before returning.
            ctx.R4 = ctx.R0;
            // Loads the word at offset 40 of the object in R0 and passes it plus one as R1, for
            // example 5 becomes 6.
            ctx.R1 = Loads.Word(ctx.R4 + 40u);
            var __op1 = ctx.R1;
            var __op2 = 1u;
            var __result = __op1 + __op2;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0;
            // Carry is set only on unsigned wrap: 0xFFFFFFFF plus 1 gives 0 with C and Z set.
            ctx.C = (uint)__result < __op1;
            ctx.V = (int)((__op1 ^ __result) & (__op2 ^ __result)) < 0;
            ctx.R1 = __result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            ctx.R14 = 0x020A63E1u;
            Recomp.PushActiveCall(0x020A63D4u + 12);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A63D4u + 12)) return;
            L_020A63E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63D4u + 12, 4, true);
            // The result of FUN_020B0034 becomes R1, and R0 gets the saved argument back; adding
            // zero always leaves C and V clear.
            ctx.R1 = ctx.R0;
            var __op1_1 = ctx.R4;
            var __op2_1 = 0u;
            var __result_1 = __op1_1 + __op2_1;
            ctx.N = (int)__result_1 < 0;
            ctx.Z = __result_1 == 0;
            ctx.C = (uint)__result_1 < __op1_1;
            ctx.V = (int)((__op1_1 ^ __result_1) & (__op2_1 ^ __result_1)) < 0;
            ctx.R0 = __result_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ADBCCu, true);
            ctx.R14 = 0x020A63E9u;
            Recomp.PushActiveCall(0x020A63D4u + 20);
            Funcs.FUN_020ADBCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A63D4u + 20)) return;
            L_020A63E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63D4u + 12, 3, true);
            // R1 ends as 1 when FUN_020ADBCC returned 0 and as 0 otherwise, so the zero case
            // branches past the clearing instruction to +28.
            ctx.R1 = 1u;
            var __result_2 = ctx.R0;
            ctx.Z = __result_2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A63D4u + 28, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63D4u + 12, 1, true);
                ctx.R1 = 0u;
            }
            L_020A63F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A63D4u + 12, 3, true);
            var __op1_2 = ctx.R4;
            var __op2_2 = 0u;
            var __result_3 = __op1_2 + __op2_2;
            ctx.N = (int)__result_3 < 0;
            ctx.Z = __result_3 == 0;
            ctx.C = (uint)__result_3 < __op1_2;
            ctx.V = (int)((__op1_2 ^ __result_3) & (__op2_2 ^ __result_3)) < 0;
            ctx.R0 = __result_3;
            // FUN_020A43E8 receives the original argument in R0 and the flag from above in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A43E8u, true);
            ctx.R14 = 0x020A63F7u;
            Recomp.PushActiveCall(0x020A63D4u + 34);
            Funcs.FUN_020A43E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A63D4u + 34)) return;
            L_020A63F6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A63D4u + 12, 2, true);
            var __result_4 = 0u;
            ctx.N = (int)__result_4 < 0;
            ctx.Z = __result_4 == 0;
            ctx.R0 = __result_4;
            var __sp_1 = ctx.R13;
            var __stackBase_1 = __sp_1;
            ctx.R4 = Memory.Read32(__stackBase_1);
            var r14_1 = Memory.Read32(__stackBase_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackBase_1, 2, false);
            ctx.R13 = __sp_1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
            if ((r14_1 & ~1u) != returnAddress) {
                // A popped address equal to the +0x1C block re-enters it; other addresses from
                // 0x020A63D6 to 0x020A63F9 raise JumpError.
                if ((r14_1 & ~1u) == 0x020A63F0u) goto L_020A63F0;
                if ((r14_1 & ~1u) - (0x020A63D4u + 0x2) < 0x24u) throw Recomp.JumpError("FUN_020A63D4", 0x020A63D4u + 0x24, r14_1);
                var __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, r14_1);
                Recomp.TailJump(ctx, __returnAddress, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_1 & 1u) << 5), 0xFF);
        }
    }
}
