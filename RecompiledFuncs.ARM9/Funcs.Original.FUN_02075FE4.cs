/*
 * Follows the same sequence as FUN_02075F7C, with the base 0x0219EA2C for the tested words and
 * 0x0219E9B0 for the called routines. It uses 0x34 (52) where that routine uses 12. The caller's
 * r0 and r1 are kept in r5 and r4, and FUN_02075D08 and FUN_02019D10 run first. The word at +0x24
 * is replaced through FUN_0202D894, FUN_0202E0AC and FUN_020187F4 only when it is negative.
 * FUN_0202E128 and FUN_0202E19C run only when the halfword at offset 0xA of the r1 block is below
 * that word.
 */
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02075FE4(RecompContext ctx) {
            Recomp.NoteEntry(0x02075FE4u);
            // The entry return address with bit 0 cleared. The final pop compares against it to
            // tell a normal return from any other jump.
            uint t4 = ctx.R14 & ~1u;
            // On resume, control jumps to the label after the call site being resumed, skipping
            // the work already reflected in ctx and memory.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02075FF0u)) goto L_02075FF0;
                if (Recomp.TakePendingResume(0x02075FF8u)) goto L_02075FF8;
                if (Recomp.TakePendingResume(0x0207600Eu)) goto L_0207600E;
                if (Recomp.TakePendingResume(0x02076014u)) goto L_02076014;
                if (Recomp.TakePendingResume(0x0207601Au)) goto L_0207601A;
                if (Recomp.TakePendingResume(0x02076022u)) goto L_02076022;
                if (Recomp.TakePendingResume(0x02076036u)) goto L_02076036;
                if (Recomp.TakePendingResume(0x02076040u)) goto L_02076040;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FE0u, 6, true);
            Recomp.NoteBlock(ctx, 0x02075FE4u);
            // A scheduler event that is already due is handled before the prologue stores
            // anything.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075FE4u);
            // push {r3-r7, lr}
            uint t5;
            uint t6;
            t5 = ctx.R13;
            t6 = t5 - 0x18;
            Memory.Write32(t6, ctx.R3);
            Memory.Write32(t6 + 0x4, ctx.R4);
            Memory.Write32(t6 + 0x8, ctx.R5);
            Memory.Write32(t6 + 0xC, ctx.R6);
            Memory.Write32(t6 + 0x10, ctx.R7);
            Memory.Write32(t6 + 0x14, ctx.R14);
            // Returns the cycles that SequentialSaving reports for the six sequential word stores
            // at t6.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 6, true);
            ctx.R13 = t5 - 0x18;
            ctx.R4 = ctx.R1;
            // r5 holds the caller's r0 for the final call. r4 holds r1 until the halfword load
            // replaces it.
            ctx.R5 = ctx.R0;
            // adds r0, r4, #0
            var s1 = ctx.R4; var s2 = 0x00000000u; uint t8 = s1 + s2; ctx.N = (int)t8 < 0; ctx.Z = t8 == 0;ctx.C = t8 < s1; ctx.V = (int)((s1 ^ t8) & (s2 ^ t8)) < 0; ctx.R0 = t8;
            // bl #0x2075d08
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D08u, true);
            // The return address is stored with the Thumb bit set. PushActiveCall registers
            // 0x02075FF0 as a resumable point.
            ctx.R14 = 0x02075FF1u; Recomp.PushActiveCall(0x02075FF0u + 0x0); Funcs.FUN_02075D08(ctx); Recomp.PopActiveCall();
            // During an unwind this returns unless TryResumeAt accepts this call site. In that
            // case execution falls into the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FF0u + 0x0)) return;
            L_02075FF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FE0u, 4, true);
            // add r0, sp, #0
            ctx.R0 = ctx.R13;
            // movs r1, #1
            uint t9 = 0x00000001u; ctx.N = (int)t9 < 0; ctx.Z = t9 == 0; ctx.R1 = t9;
            // bl #0x2019d10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
            ctx.R14 = 0x02075FF9u; Recomp.PushActiveCall(0x02075FF8u + 0x0); Funcs.FUN_02019D10(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FF8u + 0x0)) return;
            L_02075FF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FE0u, 4, true) + CPUTiming.FetchCycles(0x02076000u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076044u);
            // The base comes from the literal word at 0x02076044, whose read is charged here.
            ctx.R6 = 0x0219EA2Cu;
            // ldrh r4, [r4, #0xa]
            ctx.R4 = Loads.Halfword(ctx.R4 + 10u);
            // ldr r0, [r6, #0x24]
            ctx.R0 = Loads.Word(ctx.R6 + 36u);
            // cmp r0, #0
            var s3 = ctx.R0; var s4 = 0x00000000u; uint t10 = s3 - s4; ctx.N = (int)t10 < 0; ctx.V = (int)((s3 ^ s4) & (s3 ^ t10)) < 0;
            // bge #0x2076022
            if (ctx.N == ctx.V) {
                // V is always false when comparing against 0, so a non-negative word skips the
                // setup. For example, -1 (0xFFFFFFFF) runs the setup and 0 does not.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076022u, true);
                goto L_02076022;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076000u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076048u);
            // Reached only for a negative word at 0x0219EA2C+0x24.
            ctx.R7 = 0x0219E9B0u;
            // ldr r1, [r6, #0x28]
            ctx.R1 = Loads.Word(ctx.R6 + 40u);
            // adds r0, r7, #0
            var s5 = ctx.R7; var s6 = 0x00000000u; uint t11 = s5 + s6; ctx.C = t11 < s5; ctx.V = (int)((s5 ^ t11) & (s6 ^ t11)) < 0; ctx.R0 = t11;
            // movs r2, #0
            uint t12 = 0x00000000u; ctx.N = (int)t12 < 0; ctx.Z = t12 == 0; ctx.R2 = t12;
            // bl #0x202d894
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894u, true);
            // Arguments are r0 = 0x0219E9B0, r1 = the word at 0x0219EA2C+0x28 and r2 = 0.
            ctx.R14 = 0x0207600Fu; Recomp.PushActiveCall(0x0207600Eu + 0x0); Funcs.FUN_0202D894(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207600Eu + 0x0)) return;
            L_0207600E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076000u, 3, true);
            // adds r0, r7, #0
            var s7 = ctx.R7; var s8 = 0x00000000u; uint t13 = s7 + s8; ctx.N = (int)t13 < 0; ctx.Z = t13 == 0;ctx.C = t13 < s7; ctx.V = (int)((s7 ^ t13) & (s8 ^ t13)) < 0; ctx.R0 = t13;
            // bl #0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02076015u; Recomp.PushActiveCall(0x02076014u + 0x0); Funcs.FUN_0202E0AC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076014u + 0x0)) return;
            L_02076014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076000u, 3, true);
            // movs r1, #0x34
            uint t14 = 0x00000034u; ctx.N = (int)t14 < 0; ctx.Z = t14 == 0; ctx.R1 = t14;
            // bl #0x20187f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4u, false);
            // Takes FUN_0202E0AC's result in r0 and 0x34 in r1. The returned r0 replaces the
            // negative word at +0x24.
            ctx.R14 = 0x0207601Bu; Recomp.PushActiveCall(0x0207601Au + 0x0); Funcs.FUN_020187F4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207601Au + 0x0)) return;
            L_0207601A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076000u, 3, true) + CPUTiming.FetchCycles(0x02076020u, 1, true);
            // str r0, [r6, #0x24]
            Memory.Write32(ctx.R6 + 36u, ctx.R0);
            // adds r0, r7, #0
            var s9 = ctx.R7; var s10 = 0x00000000u; uint t15 = s9 + s10; ctx.N = (int)t15 < 0; ctx.Z = t15 == 0;ctx.C = t15 < s9; ctx.V = (int)((s9 ^ t15) & (s10 ^ t15)) < 0; ctx.R0 = t15;
            // bl #0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02076023u; Recomp.PushActiveCall(0x02076022u + 0x0); Funcs.FUN_0202E0AC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076022u + 0x0)) return;
            L_02076022:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076020u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076044u);
            // The word is read again, so the compare below uses the value just stored when the
            // setup path ran.
            ctx.R0 = 0x0219EA2Cu;
            // ldr r0, [r0, #0x24]
            ctx.R0 = Loads.Word(ctx.R0 + 36u);
            // cmp r4, r0
            var s11 = ctx.R4; var s12 = ctx.R0; uint t16 = s11 - s12; ctx.N = (int)t16 < 0; ctx.Z = t16 == 0;ctx.C = s11 >= s12; ctx.V = (int)((s11 ^ s12) & (s11 ^ t16)) < 0;
            // bge #0x2076040
            if (ctx.N == ctx.V) {
                // The unsigned halfword is compared signed against the word. For example, 10
                // against 4 skips the calls and 2 against 4 runs them.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076040u, true);
                goto L_02076040;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076020u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076048u);
            // r1 becomes halfword times 0x34, so halfword 3 gives 156.
            ctx.R6 = 0x0219E9B0u;
            // movs r1, #0x34
            ctx.R1 = 0x00000034u;
            // adds r0, r6, #0
            var s13 = ctx.R6; var s14 = 0x00000000u; uint t17 = s13 + s14; ctx.C = t17 < s13; ctx.V = (int)((s13 ^ t17) & (s14 ^ t17)) < 0; ctx.R0 = t17;
            // muls r1, r4, r1
            uint t18 = ctx.R4 * ctx.R1; ctx.R1 = t18; ctx.N = (int)t18 < 0; ctx.Z = t18 == 0;
            // bl #0x202e128
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x02076037u; Recomp.PushActiveCall(0x02076036u + 0x0); Funcs.FUN_0202E128(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076036u + 0x0)) return;
            L_02076036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076020u, 5, true);
            // r0 is the 0x0219E9B0 base, r1 is the caller's original r0 and r2 is 0x34.
            ctx.R0 = ctx.R6;
            // adds r1, r5, #0
            var s31 = ctx.R5; var s32 = 0x00000000u; uint t33 = s31 + s32; ctx.C = t33 < s31; ctx.V = (int)((s31 ^ t33) & (s32 ^ t33)) < 0; ctx.R1 = t33;
            // movs r2, #0x34
            uint t34 = 0x00000034u; ctx.N = (int)t34 < 0; ctx.Z = t34 == 0; ctx.R2 = t34;
            // bl #0x202e19c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02076041u; Recomp.PushActiveCall(0x02076040u + 0x0); Funcs.FUN_0202E19C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076040u + 0x0)) return;
            L_02076040:
            // pop {r3-r7, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02076040u, 1, true);
            uint t35;
            uint t36;
            uint t37;
            uint t38;
            uint t39;
            t35 = ctx.R13;
            t36 = t35;
            ctx.R3 = Memory.Read32(t36);
            ctx.R4 = Memory.Read32(t36 + 0x4);
            ctx.R5 = Memory.Read32(t36 + 0x8);
            ctx.R6 = Memory.Read32(t36 + 0xC);
            ctx.R7 = Memory.Read32(t36 + 0x10);
            t37 = Memory.Read32(t36 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t36, 6, false);
            ctx.R13 = t35 + 0x18;
            // Bit 0 of the popped address selects Thumb timing for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(t37, (t37 & 1) != 0);
            // A match with the entry return address is an ordinary return.
            if ((t37 & ~1u) == t4) goto L_Return;
            t38 = t37 & ~1u;
            // Popped addresses equal to one of these labels continue inside the body.
            if (t38 == 0x02076022u) goto L_02076022;
            if (t38 == 0x02076040u) goto L_02076040;
            // The unsigned range check covers 0x02075FE6 to 0x0207604B. For example, 0x02076000
            // gives 0x1A (26), which is below 102 and throws; an address below the start wraps to
            // a large value and falls through.
            if ((t37 & ~1u) - 0x02075FE6u < 102) throw Recomp.JumpError("FUN_02075FE4", 0x02076040u, t37);
            t39 = ctx.R14;
            // Any address outside the function is run as an indirect jump. TailJump then receives
            // the earlier r14 and the entry return address.
            Recomp.IndirectJump(ctx, t37);
            Recomp.TailJump(ctx, t39, t4);
            // Bit 0 of the return address sets CPSR bit 5, the Thumb state bit, and no other bit
            // changes.
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~((uint)1 << 5)) | ((t37 & 1) << 5), 0xFF);
        }
    }
}
