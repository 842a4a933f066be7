/*
 * Runs a Thumb routine on the ARM9 register context. It keeps the incoming r0 in r5 and r1 in r4,
 * calls FUN_02075D08 with r1, then calls FUN_02019D10 with the stack pointer and 1, and reads the
 * halfword at offset 0xA of the r1 block. If the signed word at 0x0219E980+0x24 is negative, it
 * calls FUN_0202D894, FUN_0202E0AC and FUN_020187F4 around the 0x0219E904 base and stores the last
 * result at +0x24. If the halfword is below that word, it calls FUN_0202E128 with halfword times
 * 12 and then FUN_0202E19C. Each call site has a resume label after it, and scheduler cycles are
 * charged block by block.
 */
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02075F7C(RecompContext ctx) {
            Recomp.NoteEntry(0x02075F7Cu);
            // The caller's return address without its Thumb bit. At the final pop it decides
            // whether the popped address is an ordinary return to L_Return or some other jump.
            uint t4 = ctx.R14 & ~1u;
            // When a suspended call chain is being resumed, control jumps straight to the label
            // after the matching call site. The prologue and the earlier calls are skipped,
            // because their effects already stand in ctx and memory.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02075F88u)) goto L_02075F88;
                if (Recomp.TakePendingResume(0x02075F90u)) goto L_02075F90;
                if (Recomp.TakePendingResume(0x02075FA6u)) goto L_02075FA6;
                if (Recomp.TakePendingResume(0x02075FACu)) goto L_02075FAC;
                if (Recomp.TakePendingResume(0x02075FB2u)) goto L_02075FB2;
                if (Recomp.TakePendingResume(0x02075FBAu)) goto L_02075FBA;
                if (Recomp.TakePendingResume(0x02075FCEu)) goto L_02075FCE;
                if (Recomp.TakePendingResume(0x02075FD8u)) goto L_02075FD8;
            }
            // Fetch cycles for the entry block are charged before NoteBlock and the event check,
            // so a due scheduler event is handled before any register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075F60u, 2, true) + CPUTiming.FetchCycles(0x02075F80u, 4, true);
            Recomp.NoteBlock(ctx, 0x02075F7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075F7Cu);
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
            // Credits back the cycles that CPUTiming.SequentialSaving reports for six consecutive
            // word stores starting at t6.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 6, true);
            ctx.R13 = t5 - 0x18;
            ctx.R4 = ctx.R1;
            // r5 keeps the caller's r0 until FUN_0202E19C gets it as r1. r4 keeps r1 until it is
            // replaced by the halfword read below.
            ctx.R5 = ctx.R0;
            // adds r0, r4, #0
            var s1 = ctx.R4; var s2 = 0x00000000u; uint t8 = s1 + s2; ctx.N = (int)t8 < 0; ctx.Z = t8 == 0;ctx.C = t8 < s1; ctx.V = (int)((s1 ^ t8) & (s2 ^ t8)) < 0; ctx.R0 = t8;
            // bl #0x2075d08
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075D08u, true);
            // 0x02075F89 is the return address with bit 0 set to mark Thumb. PushActiveCall
            // records the call site so that a later resume can re-enter at L_02075F88.
            ctx.R14 = 0x02075F89u; Recomp.PushActiveCall(0x02075F88u + 0x0); Funcs.FUN_02075D08(ctx); Recomp.PopActiveCall();
            // If an unwind is running and this call site cannot take the resume, the function
            // returns at once and leaves the rest unrun. Otherwise execution carries on at the
            // label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075F88u + 0x0)) return;
            L_02075F88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075F80u, 4, true);
            // add r0, sp, #0
            ctx.R0 = ctx.R13;
            // movs r1, #1
            uint t9 = 0x00000001u; ctx.N = (int)t9 < 0; ctx.Z = t9 == 0; ctx.R1 = t9;
            // bl #0x2019d10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
            ctx.R14 = 0x02075F91u; Recomp.PushActiveCall(0x02075F90u + 0x0); Funcs.FUN_02019D10(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075F90u + 0x0)) return;
            L_02075F90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075F80u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075FDCu);
            // ReadWordCycles charges the literal-pool read at 0x02075FDC that supplies this base.
            // Its word at +0x24 is tested here, and its word at +0x28 is passed on below.
            ctx.R6 = 0x0219E980u;
            // ldrh r4, [r4, #0xa]
            ctx.R4 = Loads.Halfword(ctx.R4 + 10u);
            // ldr r0, [r6, #0x24]
            ctx.R0 = Loads.Word(ctx.R6 + 36u);
            // cmp r0, #0
            var s3 = ctx.R0; var s4 = 0x00000000u; uint t10 = s3 - s4; ctx.N = (int)t10 < 0; ctx.V = (int)((s3 ^ s4) & (s3 ^ t10)) < 0;
            // bge #0x2075fba
            if (ctx.N == ctx.V) {
                // With an immediate of 0, V is always false, so the branch is taken exactly when
                // the word is non-negative as a signed value. For example, 0 or 5 skip ahead,
                // while 0xFFFFFFFF (-1) falls through into the setup calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FBAu, true);
                goto L_02075FBA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075F80u, 3, true) + CPUTiming.FetchCycles(0x02075FA0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075FE0u);
            // This path runs only when the word at 0x0219E980+0x24 is negative.
            ctx.R7 = 0x0219E904u;
            // ldr r1, [r6, #0x28]
            ctx.R1 = Loads.Word(ctx.R6 + 40u);
            // adds r0, r7, #0
            var s5 = ctx.R7; var s6 = 0x00000000u; uint t11 = s5 + s6; ctx.C = t11 < s5; ctx.V = (int)((s5 ^ t11) & (s6 ^ t11)) < 0; ctx.R0 = t11;
            // movs r2, #0
            uint t12 = 0x00000000u; ctx.N = (int)t12 < 0; ctx.Z = t12 == 0; ctx.R2 = t12;
            // bl #0x202d894
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894u, true);
            // Called with r0 = 0x0219E904, r1 = the word at 0x0219E980+0x28 and r2 = 0.
            ctx.R14 = 0x02075FA7u; Recomp.PushActiveCall(0x02075FA6u + 0x0); Funcs.FUN_0202D894(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FA6u + 0x0)) return;
            L_02075FA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FA0u, 3, true);
            // adds r0, r7, #0
            var s7 = ctx.R7; var s8 = 0x00000000u; uint t13 = s7 + s8; ctx.N = (int)t13 < 0; ctx.Z = t13 == 0;ctx.C = t13 < s7; ctx.V = (int)((s7 ^ t13) & (s8 ^ t13)) < 0; ctx.R0 = t13;
            // bl #0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075FADu; Recomp.PushActiveCall(0x02075FACu + 0x0); Funcs.FUN_0202E0AC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FACu + 0x0)) return;
            L_02075FAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FA0u, 3, true);
            // movs r1, #0xc
            uint t14 = 0x0000000Cu; ctx.N = (int)t14 < 0; ctx.Z = t14 == 0; ctx.R1 = t14;
            // bl #0x20187f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4u, false);
            // r0 still holds FUN_0202E0AC's result and r1 is 12. The r0 that comes back is written
            // to +0x24 next, so the check above sees a new value on a later entry.
            ctx.R14 = 0x02075FB3u; Recomp.PushActiveCall(0x02075FB2u + 0x0); Funcs.FUN_020187F4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FB2u + 0x0)) return;
            L_02075FB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FA0u, 4, true);
            // str r0, [r6, #0x24]
            Memory.Write32(ctx.R6 + 36u, ctx.R0);
            // adds r0, r7, #0
            var s9 = ctx.R7; var s10 = 0x00000000u; uint t15 = s9 + s10; ctx.N = (int)t15 < 0; ctx.Z = t15 == 0;ctx.C = t15 < s9; ctx.V = (int)((s9 ^ t15) & (s10 ^ t15)) < 0; ctx.R0 = t15;
            // bl #0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075FBBu; Recomp.PushActiveCall(0x02075FBAu + 0x0); Funcs.FUN_0202E0AC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FBAu + 0x0)) return;
            L_02075FBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FA0u, 3, true) + CPUTiming.FetchCycles(0x02075FC0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075FDCu);
            // Reloads the word at +0x24 rather than using the one read earlier. On the
            // fall-through path this is the value that was just stored.
            ctx.R0 = 0x0219E980u;
            // ldr r0, [r0, #0x24]
            ctx.R0 = Loads.Word(ctx.R0 + 36u);
            // cmp r4, r0
            var s11 = ctx.R4; var s12 = ctx.R0; uint t16 = s11 - s12; ctx.N = (int)t16 < 0; ctx.Z = t16 == 0;ctx.C = s11 >= s12; ctx.V = (int)((s11 ^ s12) & (s11 ^ t16)) < 0;
            // bge #0x2075fd8
            if (ctx.N == ctx.V) {
                // This is a signed compare of the zero-extended halfword with the word. For
                // example, halfword 7 against word 5 gives N=0 and skips the calls, while 3
                // against 5 gives N=1 and runs them.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FD8u, true);
                goto L_02075FD8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FC0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075FE0u);
            // Only reached when the halfword is below the word. r1 then becomes halfword times 12,
            // so 3 gives 36.
            ctx.R6 = 0x0219E904u;
            // movs r1, #0xc
            ctx.R1 = 0x0000000Cu;
            // adds r0, r6, #0
            var s13 = ctx.R6; var s14 = 0x00000000u; uint t17 = s13 + s14; ctx.C = t17 < s13; ctx.V = (int)((s13 ^ t17) & (s14 ^ t17)) < 0; ctx.R0 = t17;
            // muls r1, r4, r1
            uint t18 = ctx.R4 * ctx.R1; ctx.R1 = t18; ctx.N = (int)t18 < 0; ctx.Z = t18 == 0;
            // bl #0x202e128
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x02075FCFu; Recomp.PushActiveCall(0x02075FCEu + 0x0); Funcs.FUN_0202E128(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FCEu + 0x0)) return;
            L_02075FCE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075FC0u, 5, true);
            // r0 is the 0x0219E904 base again. r1 is the caller's original r0 and r2 is 12.
            ctx.R0 = ctx.R6;
            // adds r1, r5, #0
            var s31 = ctx.R5; var s32 = 0x00000000u; uint t33 = s31 + s32; ctx.C = t33 < s31; ctx.V = (int)((s31 ^ t33) & (s32 ^ t33)) < 0; ctx.R1 = t33;
            // movs r2, #0xc
            uint t34 = 0x0000000Cu; ctx.N = (int)t34 < 0; ctx.Z = t34 == 0; ctx.R2 = t34;
            // bl #0x202e19c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02075FD9u; Recomp.PushActiveCall(0x02075FD8u + 0x0); Funcs.FUN_0202E19C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075FD8u + 0x0)) return;
            L_02075FD8:
            // pop {r3-r7, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075FC0u, 1, true);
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
            // Bit 0 of the popped value picks the Thumb timing for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(t37, (t37 & 1) != 0);
            // A popped value equal to the entry return address is a normal return.
            if ((t37 & ~1u) == t4) goto L_Return;
            t38 = t37 & ~1u;
            // Popped addresses that match a label in this function jump back into the body instead
            // of leaving it.
            if (t38 == 0x02075FBAu) goto L_02075FBA;
            if (t38 == 0x02075FD8u) goto L_02075FD8;
            // The unsigned subtraction makes the range 0x02075F7E to 0x02075FE3 count as inside
            // this function. For example, 0x02075F80 gives 2, which is below 102 and throws; an
            // address below 0x02075F7E wraps to a large value and passes through.
            if ((t37 & ~1u) - 0x02075F7Eu < 102) throw Recomp.JumpError("FUN_02075F7C", 0x02075FD8u, t37);
            t39 = ctx.R14;
            // Any other address is run as an indirect jump. TailJump then gets the r14 from before
            // that jump and the entry return address.
            Recomp.IndirectJump(ctx, t37);
            Recomp.TailJump(ctx, t39, t4);
            // Only CPSR bit 5, the Thumb state bit, changes, and it is taken from bit 0 of the
            // return address.
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~((uint)1 << 5)) | ((t37 & 1) << 5), 0xFF);
        }
    }
}
