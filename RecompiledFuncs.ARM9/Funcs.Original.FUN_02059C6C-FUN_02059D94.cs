/*
 * Carries out three ARM Thumb routines on the registers, flags and stack held in a RecompContext.
 * Each routine charges fetch, load and branch cycles to Scheduler.Cycles and services events once
 * the count reaches Scheduler.NextEvent on a normal entry. FUN_02059C6C saves R4–R7 and LR and
 * adjusts halfwords at 0x4001008 and 0x400100C. It then calls a fixed series of routines, keeps
 * three FUN_020597A4 results at 0x21959A8 + 0x44, + 0x48 and + 0x4C, feeds the second into later
 * calls, and finally sets bits 8–12 of the word at 0x4001000. FUN_02059D88 and FUN_02059D94 read a
 * word from a table at 0x21959EC; the second does so only when bit 2 of R0 is set and returns 0
 * otherwise. Each return compares its target with the LR seen on entry and sets the CPSR Thumb bit
 * from bit 0 of that target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register roles across the body: R4 holds 1, R5 the halfword address 0x4001008, R6 stays
        /// zero for stack arguments, and R7 is first 3, then the result-slot base; the incoming R0
        /// is kept in the frame for FUN_02059BAC.
        /// </summary>
        public static void FUN_02059C6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02059C6C);
            uint fnTarget_1 = ctx.R14 & ~1u;
            // A pending resume skips the prologue and enters at the label just after the call
            // whose return address matches, so each label below stands for one call site with bit
            // 0 cleared.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02059C76))
                    goto L_02059C76;
                if (Recomp.TakePendingResume(0x02059C7E))
                    goto L_02059C7E;
                if (Recomp.TakePendingResume(0x02059CAC))
                    goto L_02059CAC;
                if (Recomp.TakePendingResume(0x02059CCA))
                    goto L_02059CCA;
                if (Recomp.TakePendingResume(0x02059CEC))
                    goto L_02059CEC;
                if (Recomp.TakePendingResume(0x02059D0C))
                    goto L_02059D0C;
                if (Recomp.TakePendingResume(0x02059D14))
                    goto L_02059D14;
                if (Recomp.TakePendingResume(0x02059D20))
                    goto L_02059D20;
                if (Recomp.TakePendingResume(0x02059D2C))
                    goto L_02059D2C;
                if (Recomp.TakePendingResume(0x02059D42))
                    goto L_02059D42;
                if (Recomp.TakePendingResume(0x02059D58))
                    goto L_02059D58;
            }
            // Cycles are charged and events checked only on a normal entry; a resume jumps past
            // this and the prologue.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C60, 5, true);
            Recomp.NoteBlock(ctx, 0x02059C6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02059C6C);
            // Pushes R4–R7 and LR as five words with R4 at the lowest address; the epilogue pops
            // the same layout from the same base, so the offsets on both sides must stay in step.
            ctx.R13 = ctx.R13 - 0x14u;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4u, ctx.R5);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R6);
            Memory.Write32(ctx.R13 + 0xcu, ctx.R7);
            Memory.Write32(ctx.R13 + 0x10u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
            // Reserves a 0x24-byte frame: sp..sp+0x10 carry callee stack arguments, sp+0x14 the
            // incoming R0, sp+0x18 a saved halfword, sp+0x1C the value 0x2000 and sp+0x20 the
            // value 0x8000.
            ctx.R13 = ctx.R13 - 0x24u;
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058C3C, true);
            // LR gets the return address with bit 0 set (0x02059C76 | 1), so the callee comes back
            // in Thumb state; every call below follows the same pattern.
            ctx.R14 = 0x02059C77u;
            Recomp.PushActiveCall(0x02059C76);
            Funcs.FUN_02058C3C(ctx);
            Recomp.PopActiveCall();
            // While the stack unwinds, execution continues here only if this call site is the
            // resume target; otherwise the method returns without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C76))
                return;
        L_02059C76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C60, 4, true);
            // R0 = 0 is the argument for FUN_0200183C, and the same zero goes into R6, which later
            // calls receive as stack arguments.
            ctx.R0 = 0x0u;
            uint result_0 = 0x0u;
            ctx.N = (int)result_0 < 0;
            ctx.Z = result_0 == 0x0u;
            ctx.R6 = result_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200183C, true);
            ctx.R14 = 0x02059C7Fu;
            Recomp.PushActiveCall(0x02059C7E);
            Funcs.FUN_0200183C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C7E))
                return;
        L_02059C7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C60, 1, true) + CPUTiming.FetchCycles(0x02059C80, 16, true) + CPUTiming.FetchCycles(0x02059CA0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D6Cu);
            // Read-modify-write of the halfword at 0x4001008: bits 0–1 are cleared with ~3 and
            // then both set, so 0x1234 becomes 0x1237.
            ctx.R5 = 0x4001008u;
            ctx.R4 = 0x1u;
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R0 = 0x3u;
            ctx.R2 = 0x62u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R7 = 0x3u;
            ctx.R1 = ctx.R1 | ctx.R7;
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            // The halfword at R5 + 4 is treated the same way but ends with only bit 0 set: 0x1237
            // & ~3 = 0x1234, then | 1 = 0x1235.
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x4u);
            // R2 = 0x62 << 20 = 0x06200000 and R3 = 1 << 17 = 0x20000 are arguments for
            // FUN_0205915C.
            ctx.R2 = ctx.R2 << 20;
            ctx.R3 = ctx.R4 << 17;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            uint a_0 = ctx.R1;
            uint b_0 = 0x0u;
            uint result_1 = a_0 + b_0;
            ctx.V = (((a_0 ^ result_1) & (b_0 ^ result_1)) >> 31) != 0;
            ctx.R0 = result_1;
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write16(ctx.R5 + 0x4u, (ushort)ctx.R0);
            // R0 = 1 << 13 = 0x2000 is written both as the first stack argument and to sp+0x1C,
            // which the second FUN_020597A4 call reads back.
            uint shifter_operand_0 = ctx.R4 << 13;
            ctx.C = (ctx.R4 & 524288) != 0;
            ctx.R0 = shifter_operand_0;
            Memory.Write32(ctx.R13 + 0x1cu, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D70u);
            // Remaining arguments: R0 = 0x2195C04 and R1 = 1, the latter set through a
            // flag-updating move.
            ctx.R0 = 0x2195c04u;
            uint result_2 = 0x1u;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0x0u;
            ctx.R1 = result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205915C, true);
            ctx.R14 = 0x02059CADu;
            Recomp.PushActiveCall(0x02059CAC);
            Funcs.FUN_0205915C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059CAC))
                return;
        L_02059CAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059CA0, 10, true) + CPUTiming.FetchCycles(0x02059CC0, 5, true);
            // Stack arguments for the first FUN_020597A4 call are 3 << 15 = 0x18000, 1 << 15 =
            // 0x8000 (also kept at sp+0x20), 0, 6 and 0, with R0 = 0x2195C04 and R1 = 1, R2 = 0,
            // R3 = 0.
            ctx.R0 = ctx.R7 << 15;
            Memory.Write32(ctx.R13, ctx.R0);
            uint shifter_operand_1 = ctx.R4 << 15;
            ctx.C = (ctx.R4 & 131072) != 0;
            ctx.R0 = shifter_operand_1;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x20u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R6);
            ctx.R0 = 0x6u;
            Memory.Write32(ctx.R13 + 0xcu, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D70u);
            ctx.R0 = 0x2195c04u;
            ctx.R1 = 0x1u;
            ctx.R2 = 0x0u;
            uint result_3 = 0x0u;
            ctx.N = (int)result_3 < 0;
            ctx.Z = result_3 == 0x0u;
            ctx.R3 = result_3;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020597A4, true);
            ctx.R14 = 0x02059CCBu;
            Recomp.PushActiveCall(0x02059CCA);
            Funcs.FUN_020597A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059CCA))
                return;
        L_02059CCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059CC0, 11, true) + CPUTiming.FetchCycles(0x02059CE0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D74u);
            // R7 now becomes the base of the result slots, and the R0 returned by the first call
            // is stored at 0x21959A8 + 0x44.
            ctx.R7 = 0x21959a8u;
            ctx.R3 = 0x6u;
            Memory.Write32(ctx.R7 + 0x44u, ctx.R0);
            // The second call reuses 0x2000 from sp+0x1C and passes 6 << 12 = 0x6000, 1, 0 and 0
            // on the stack, with R1 = 1 and R2 = 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x1cu);
            ctx.R1 = 0x1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x6u;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R4);
            Memory.Write32(ctx.R13 + 0xcu, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D70u);
            ctx.R0 = 0x2195c04u;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R6);
            ctx.R2 = 0x1u;
            // R3 = 6 + 0xFA = 0x100; the flags this add sets are not tested before the call.
            uint a_1 = ctx.R3;
            uint b_1 = 0xfau;
            uint result_4 = a_1 + b_1;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0x0u;
            ctx.C = result_4 < a_1;
            ctx.V = (((a_1 ^ result_4) & (b_1 ^ result_4)) >> 31) != 0;
            ctx.R3 = result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020597A4, true);
            ctx.R14 = 0x02059CEDu;
            Recomp.PushActiveCall(0x02059CEC);
            Funcs.FUN_020597A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059CEC))
                return;
        L_02059CEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059CE0, 10, true) + CPUTiming.FetchCycles(0x02059D00, 6, true);
            // The second result goes to + 0x48; later steps read through it as an address.
            Memory.Write32(ctx.R7 + 0x48u, ctx.R0);
            // Third call: stack arguments 1 << 16 = 0x10000, then 0x8000 reloaded from sp+0x20,
            // then 2, 4 and 0, with R1 = 1, R2 = 2, R3 = 0.
            uint shifter_operand_2 = ctx.R4 << 16;
            ctx.C = (ctx.R4 & 65536) != 0;
            ctx.R0 = shifter_operand_2;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
            ctx.R1 = 0x1u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = 0x2u;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            ctx.R0 = 0x4u;
            Memory.Write32(ctx.R13 + 0xcu, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D70u);
            ctx.R0 = 0x2195c04u;
            Memory.Write32(ctx.R13 + 0x10u, ctx.R6);
            ctx.R2 = 0x2u;
            uint result_5 = 0x0u;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0x0u;
            ctx.R3 = result_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020597A4, true);
            ctx.R14 = 0x02059D0Du;
            Recomp.PushActiveCall(0x02059D0C);
            Funcs.FUN_020597A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D0C))
                return;
        L_02059D0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D00, 4, true);
            // The third result is stored at + 0x4C before R0 is reloaded with the incoming
            // argument saved at sp+0x14 for FUN_02059BAC.
            Memory.Write32(ctx.R7 + 0x4cu, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059BAC, true);
            ctx.R14 = 0x02059D15u;
            Recomp.PushActiveCall(0x02059D14);
            Funcs.FUN_02059BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D14))
                return;
        L_02059D14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D00, 6, true);
            // Reads the halfword at offset 0x14 of the object whose address sits at + 0x48 and
            // parks it at sp+0x18, because R0–R3 are not preserved across the indirect call that
            // follows.
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x14u);
            Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D78u);
            // Indirect call through the function pointer stored at 0x20E4330 + 0x14; LookupFunc
            // resolves that address, and bit 0 of the pointer selects the state charged for the
            // jump.
            ctx.R0 = 0x20e4330u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);
            uint fnTarget_0 = ctx.R0;
            ctx.R14 = 0x02059D21u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fnTarget_0, (fnTarget_0 & 1) != 0);
            Recomp.LookupFunc(fnTarget_0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D20))
                return;
        L_02059D20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D20, 6, true);
            // R0 still holds the indirect call's result; R1 gets the saved halfword, R2 = 0 and R3
            // = 6 << 7 = 0x300.
            ctx.R3 = 0x6u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x18u);
            ctx.R2 = 0x0u;
            uint shift_op_0 = ctx.R3 << 7;
            ctx.N = (int)shift_op_0 < 0;
            ctx.Z = (shift_op_0 & 0xffffffff) == 0x0u;
            ctx.C = ((ctx.R3 & 0x2000000)) >= 1;
            ctx.R3 = shift_op_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057FD8, true);
            ctx.R14 = 0x02059D2Du;
            Recomp.PushActiveCall(0x02059D2C);
            Funcs.FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D2C))
                return;
        L_02059D2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D20, 10, true) + CPUTiming.FetchCycles(0x02059D40, 1, true);
            // Stack arguments are 1, 2 and 0, and R1 is the word at offset 8 of the + 0x48 object,
            // with R0 = 0x2195AEC, R2 = 0x20 and R3 = 0x18.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = 0x2u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R7 + 0x48u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D7Cu);
            ctx.R0 = 0x2195aecu;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
            ctx.R2 = 0x20u;
            uint result_6 = 0x18u;
            ctx.N = (int)result_6 < 0;
            ctx.Z = result_6 == 0x0u;
            ctx.R3 = result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02059D43u;
            Recomp.PushActiveCall(0x02059D42);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D42))
                return;
        L_02059D42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D40, 11, true);
            // Repeats the previous call for the object whose address is in the + 0x50 slot, with
            // R0 = 0x2195B0C; this method reads that slot but does not fill it.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = 0x2u;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8u, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R7 + 0x50u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D80u);
            ctx.R0 = 0x2195b0cu;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
            ctx.R2 = 0x20u;
            uint result_7 = 0x18u;
            ctx.N = (int)result_7 < 0;
            ctx.Z = result_7 == 0x0u;
            ctx.R3 = result_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02059D59u;
            Recomp.PushActiveCall(0x02059D58);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059D58))
                return;
        L_02059D58:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02059D40, 4, true) + CPUTiming.FetchCycles(0x02059D60, 6, true);
            // R5 drops from 0x4001008 to 0x4001000; that word has bits 8–12 cleared by 0xFFFFE0FF
            // and then all set by 0x1F << 8 = 0x1F00, so 0x00010000 becomes 0x00011F00.
            uint a_2 = ctx.R5;
            uint b_2 = 0x8u;
            uint result_8 = a_2 - b_2;
            ctx.V = (((a_2 ^ b_2) & (a_2 ^ result_8)) >> 31) != 0;
            ctx.R5 = result_8;
            ctx.R1 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D84u);
            ctx.R0 = 0xffffe0ffu;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 0x1fu;
            uint shifter_operand_3 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216) != 0;
            ctx.R0 = shifter_operand_3;
            uint result_9 = ctx.R0 | ctx.R1;
            ctx.N = (int)result_9 < 0;
            ctx.Z = result_9 == 0x0u;
            ctx.R0 = result_9;
            Memory.Write32(ctx.R5, ctx.R0);
            // Drops the local frame, then pops R4–R7 and the saved return target from the
            // five-word block, leaving SP as it was on entry.
            ctx.R13 = ctx.R13 + 0x24u;
            uint addr_mode_1 = ctx.R13;
            uint addr_0 = addr_mode_1;
            ctx.R4 = Memory.Read32(addr_0);
            ctx.R5 = Memory.Read32(addr_0 + 0x4u);
            ctx.R6 = Memory.Read32(addr_0 + 0x8u);
            ctx.R7 = Memory.Read32(addr_0 + 0xcu);
            uint target_addr_0 = Memory.Read32(addr_0 + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 5, false);
            ctx.R13 = addr_mode_1 + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_addr_0, (target_addr_0 & 1) != 0);
            // Returning to the entry LR is the normal case. A target of 0x02059D20 re-enters just
            // after the indirect call, any other address inside this routine raises JumpError, and
            // anything else goes through IndirectJump and then TailJump toward the entry LR.
            if ((target_addr_0 & ~1u) != fnTarget_1)
            {
                if ((target_addr_0 & ~1u) == 0x02059d20u)
                    goto L_02059D20;
                if ((target_addr_0 & ~1u) >= 0x02059c6e && (target_addr_0 & ~1u) <= 0x02059d87)
                    throw Recomp.JumpError("FUN_02059C6C", 0x02059D6Au, target_addr_0);
                uint __tail_lr_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_addr_0);
                Recomp.TailJump(ctx, __tail_lr_0, fnTarget_1);
            }
            // CPSR bit 5 (T) is set from bit 0 of the popped return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target_addr_0 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Returns in R0 the word at index R0 of the table at 0x21959EC, leaving the byte offset in
        /// R1: R0 = 3 gives R1 = 12 and reads 0x21959F8. The shift drops the top two bits, so an
        /// index of 0x40000000 or more wraps.
        /// </summary>
        public static void FUN_02059D88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02059D88);
            uint fnTarget_0 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D80, 4, true);
            Recomp.NoteBlock(ctx, 0x02059D88);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02059D88);
            uint shift_op_0 = ctx.R0 << 2;
            ctx.N = (shift_op_0 >> 31) != 0;
            ctx.Z = shift_op_0 == 0x0u;
            ctx.C = ((ctx.R0 & 0x40000000)) >= 1;
            ctx.R1 = shift_op_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059D90u);
            ctx.R0 = 0x21959ec;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint fnTarget_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(fnTarget_1, (fnTarget_1 & 1) != 0);
            if ((fnTarget_1 & ~1u) != fnTarget_0)
            {
                if ((fnTarget_1 & ~1u) >= 0x02059d8a && (fnTarget_1 & ~1u) <= 0x02059d93)
                    throw Recomp.JumpError("FUN_02059D88", 0x02059D8Eu, fnTarget_1);
                uint __tail_lr_0 = ctx.R14;
                Recomp.IndirectJump(ctx, fnTarget_1);
                Recomp.TailJump(ctx, __tail_lr_0, fnTarget_0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }

        /// <summary>
        /// Returns 0 unless bit 2 of R0 is set; when it is set, R0 becomes a word from the table at
        /// 0x21959EC indexed by the low two bits of R0.
        /// </summary>
        public static void FUN_02059D94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02059D94);
            uint fnTarget_0 = ctx.R14 & ~1u;
            // Resuming at 0x02059DA6 skips the test and goes straight to the zero result.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02059DA6))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D80, 4, true);
                Recomp.NoteBlock(ctx, 0x02059D94);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02059D94);
                // R1 = R0 & 4 is compared with 4, so Z is set only when bit 2 is set; in every
                // other case the branch to the zero path is charged.
                ctx.R1 = 0x4u;
                ctx.R1 = ctx.R1 & ctx.R0;
                uint rn_0 = ctx.R1;
                uint shifter_operand_0 = 0x4u;
                uint result_0 = rn_0 - shifter_operand_0;
                ctx.Z = result_0 == 0x0u;
                ctx.C = rn_0 >= shifter_operand_0;
                ctx.V = (((rn_0 ^ shifter_operand_0) & (rn_0 ^ result_0)) >> 31) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02059DA6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02059D80, 2, true) + CPUTiming.FetchCycles(0x02059DA0, 3, true);
                    // (R0 << 30) >> 28 keeps bits 0–1 and multiplies them by 4: R0 = 6 gives
                    // 0x80000000, then 8, so the word at 0x21959F4 is read.
                    ctx.R0 = ctx.R0 << 30;
                    uint shift_op_0 = ctx.R0 >> 28;
                    ctx.N = (shift_op_0 >> 31) != 0;
                    ctx.Z = shift_op_0 == 0x0u;
                    ctx.C = ((ctx.R0 & 0x08000000)) >= 1;
                    ctx.R1 = shift_op_0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059DACu);
                    ctx.R0 = 0x21959ec;
                    ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                    uint fnTarget_1 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(fnTarget_1, (fnTarget_1 & 1) != 0);
                    if ((fnTarget_1 & ~1u) != fnTarget_0)
                    {
                        if ((fnTarget_1 & ~1u) == 0x02059da6)
                            goto L_02059DA6;
                        if ((fnTarget_1 & ~1u) >= 0x02059d96 && (fnTarget_1 & ~1u) <= 0x02059daf)
                            throw Recomp.JumpError("FUN_02059D94", 0x02059DA4u, fnTarget_1);
                        uint __tail_lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, fnTarget_1);
                        Recomp.TailJump(ctx, __tail_lr_0, fnTarget_0);
                    }
                    // Sets the CPSR T bit from bit 0 of LR before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
                    return;
                }
            }
        L_02059DA6:
            for (;;)
            {
                // Zero path: R0 = 0 with N and Z updated, then a return through LR; the loop
                // repeats only when LR points back at 0x02059DA6.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059DA0, 2, true);
                uint result_1 = 0x0u;
                ctx.N = (int)result_1 < 0;
                ctx.Z = result_1 == 0x0u;
                ctx.R0 = result_1;
                uint fnTarget_2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(fnTarget_2, (fnTarget_2 & 1) != 0);
                if ((fnTarget_2 & ~1u) != fnTarget_0)
                {
                    if ((fnTarget_2 & ~1u) == 0x02059da6)
                        continue;
                    if ((fnTarget_2 & ~1u) >= 0x02059d96 && (fnTarget_2 & ~1u) <= 0x02059daf)
                        throw Recomp.JumpError("FUN_02059D94", 0x02059DA8u, fnTarget_2);
                    uint __tail_lr_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, fnTarget_2);
                    Recomp.TailJump(ctx, __tail_lr_1, fnTarget_0);
                }
                break;
            }
            // Sets the CPSR T bit from bit 0 of LR, as on the table-read path.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
        }
    }
}
