/*
 * Runs one guest routine on the emulated ARM9 state. It saves R4–R6 and LR on the guest stack,
 * then uses R0 to find a 16-byte entry and, through that entry's first word times 48, a slot in a
 * second table. If the slot's first word is nonzero, it calls the function pointer at entry offset
 * 12, calls FUN_02007248 and FUN_02006F20 on the slot address plus 4, clears the slot, calls
 * FUN_020043AC and stores a 64-bit difference into an 8-byte record. A resume point follows each
 * call, so an interrupted run can re-enter at the matching label. The epilogue pops the saved
 * words and picks its exit from the popped return address.
 */
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020DA084(RecompContext ctx) {
            NoteEntry(34447492);
            // This is the entry LR with the Thumb bit cleared. The epilogue compares the popped
            // return address with it to recognise a normal return.
            uint saveLR___l_fn020da084 = ctx.R14 & ~1U;
            uint lr_160;
            // With a resume pending, the prologue is skipped and control jumps to the label after
            // the interrupted call. This relies on the registers and guest stack already holding
            // that call's state.
            if (HasPendingResume) {
                if (TakePendingResume(34447520)) goto __l_020da10b;
                if (TakePendingResume(34447526)) goto __l_020da111;
                if (TakePendingResume(34447532)) goto __l_020da117;
                if (TakePendingResume(34447548)) goto __l_020da127;
                if (TakePendingResume(34447560)) goto __l_020da13b;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447488, 12, true);
            NoteBlock(ctx, 34447492);
            // Cycles are charged for the fetched block before any work, and due scheduler events
            // run first once the count reaches the next event.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 34447492);
            uint t_c0 = (uint)ctx.R13;
            // Pushes R4, R5, R6 and LR as four words below SP, lowest register at the lowest
            // address, in the layout the epilogue pops.
            uint a_d8 = t_c0 - 16;
            NTRModern.ARM9.Memory.Write32((uint)a_d8, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)a_d8 + 4, (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)a_d8 + 8, (uint)ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)a_d8 + 12, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)a_d8, 4, true);
            ctx.R13 = (uint)(t_c0 - 16);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34447564);
            ctx.R1 = 34577708;
            // Entries in the first table are 16 bytes: index 2 gives offset 32, so R4 points at
            // base+32 and R1 takes that entry's first word.
            ctx.R0 <<= 4;
            ctx.R4 = (uint)(ctx.R1 + ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + ctx.R0));
            ctx.R0 = 48;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34447568);
            ctx.R2 = 36168104;
            uint x_e1 = (uint)ctx.R1;
            uint y_e1 = (uint)ctx.R0;
            // The entry's first word scales by 48 into the second table, so a word of 3 gives
            // offset 144. The product wraps on overflow.
            uint t_e1 = unchecked(x_e1 * y_e1);
            ctx.R0 = t_e1;
            ctx.R5 = (uint)(ctx.R2 + ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R2 + ctx.R0));
            uint ax_e3 = (uint)ctx.R0;
            uint ay_e3 = 0;
            uint t_e3 = unchecked(ax_e3 - ay_e3);
            // This is a compare with zero. Only Z is used here: a zero slot word skips every call
            // and goes straight to the epilogue.
            ctx.N = (int)t_e3 < 0; ctx.Z = t_e3 == 0; ctx.C = ax_e3 >= ay_e3; ctx.V = ((int)(ax_e3 ^ ay_e3) & (int)(ax_e3 ^ t_e3)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(34447560, true);
                goto __l_020da13b;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447488, 2, true);
            ctx.R0 = Loads.Word((uint)ctx.R4 + 12);
            uint t_ee = (uint)ctx.R0;
            // LR holds the return point plus one as the Thumb marker. The target at entry offset
            // 12 is resolved at run time.
            ctx.R14 = 34447521;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(t_ee, (t_ee & 1) != 0);
            {
                ctx.R14 = 34447521;
                LookupFunc(t_ee)(ctx);
            }
            // After each call, an unwind that cannot resume here leaves the function without
            // running the rest of the body.
            if (IsUnwinding && !TryResumeAt(34447520)) return;
            __l_020da10b: {
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447520, 3, true);
            uint ax_f9 = (uint)ctx.R5;
            uint ay_f9 = 4;
            // R5 still points at the slot, so the slot address plus 4 is passed in R0; the next
            // call gets the same argument.
            uint t_f9 = unchecked(ax_f9 + ay_f9);
            ctx.N = (int)t_f9 < 0; ctx.Z = t_f9 == 0; ctx.C = t_f9 < ax_f9; ctx.V = ((int)(ax_f9 ^ t_f9) & (int)(ay_f9 ^ t_f9)) < 0;
            ctx.R0 = t_f9;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33583688, true);
            ctx.R14 = 34447527;
            PushActiveCall(34447526);
            Funcs.FUN_02007248(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34447526)) return;
            }
            __l_020da111: {
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447520, 3, true);
            uint ax_fe = (uint)ctx.R5;
            uint ay_fe = 4;
            uint t_fe = unchecked(ax_fe + ay_fe);
            ctx.N = (int)t_fe < 0; ctx.Z = t_fe == 0; ctx.C = t_fe < ax_fe; ctx.V = ((int)(ax_fe ^ t_fe) & (int)(ay_fe ^ t_fe)) < 0;
            ctx.R0 = t_fe;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33582880, true);
            ctx.R14 = 34447533;
            PushActiveCall(34447532);
            Funcs.FUN_02006F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34447532)) return;
            }
            __l_020da117: {
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447520, 8, true);
            ctx.R0 = 0;
            // Clears the slot's first word, the word tested before the calls, once both calls on
            // the slot have run.
            NTRModern.ARM9.Memory.Write32((uint)ctx.R5, (uint)ctx.R0);
            ctx.R0 = Loads.Word((uint)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34447572);
            ctx.R6 = 36168080;
            // The first word at R4, times 8, indexes 8-byte records in a third table. R6 keeps the
            // table base and R5 points at the record.
            ctx.R4 = ((uint)ctx.R0 << 3);
            uint ax_120 = (uint)ctx.R6;
            uint ay_120 = (uint)ctx.R4;
            uint t_120 = unchecked(ax_120 + ay_120);
            ctx.N = (int)t_120 < 0; ctx.Z = t_120 == 0; ctx.C = t_120 < ax_120; ctx.V = ((int)(ax_120 ^ t_120) & (int)(ay_120 ^ t_120)) < 0;
            ctx.R5 = t_120;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(33571756, true);
            ctx.R14 = 34447549;
            PushActiveCall(34447548);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34447548)) return;
            }
            __l_020da127: {
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(34447520, 2, true) + (long)CPUTiming.FetchCycles(34447552, 4, true);
            ctx.R2 = Loads.Word((uint)ctx.R6 + (uint)ctx.R4);
            ctx.R3 = Loads.Word((uint)ctx.R5 + 4);
            // Subtracts the record's 64-bit value (low word at R6+R4, high word at R5+4) from the
            // R1:R0 pair left after FUN_020043AC, with borrow. For example, low 5 minus 7 gives
            // 0xFFFFFFFE and clears C, so the high word loses an extra 1. The result overwrites
            // the record.
            uint ax_141 = (uint)ctx.R0;
            uint ay_141 = (uint)ctx.R2;
            uint t_141 = unchecked(ax_141 - ay_141);
            ctx.C = ax_141 >= ay_141;
            ctx.R0 = t_141;
            uint ax_13c = (uint)ctx.R1;
            uint ay_13c = (uint)ctx.R3;
            uint cb_13c = (uint)(!ctx.C ? 1 : 0);
            uint t_13c = unchecked(ax_13c - ay_13c - cb_13c);
            ctx.N = (int)t_13c < 0; ctx.Z = t_13c == 0; ctx.C = (ulong)ax_13c >= (ulong)ay_13c + (ulong)cb_13c; ctx.V = ((int)(ax_13c ^ ay_13c) & (int)(ax_13c ^ t_13c)) < 0;
            ctx.R1 = t_13c;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R6 + (uint)ctx.R4, (uint)ctx.R0);
            NTRModern.ARM9.Memory.Write32((uint)ctx.R5 + 4, (uint)ctx.R1);
            }
            __l_020da13b: {
            uint lrk_177;
            // Pops R4–R6 and the return address, then decides where to go. The entry LR exits
            // normally, and the return point after the indirect call re-enters that label. The
            // epilogue's own address repeats the pop.
            do {
            NTRModern.ARM9.Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34447552, 1, true);
            uint dst_163 = (uint)ctx.R13;
            uint a_163 = dst_163;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(a_163);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(a_163 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(a_163 + 8);
            lr_160 = NTRModern.ARM9.Memory.Read32(a_163 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)a_163, 4, false);
            ctx.R13 = (uint)(dst_163 + 16);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(lr_160, (lr_160 & 1) != 0);
            if ((lr_160 & ~1U) == saveLR___l_fn020da084) goto __l_fn020da084_exit;
            lrk_177 = lr_160 & ~1U;
            if (lrk_177 == 34447520) goto __l_020da10b;
            } while (lrk_177  == 34447560);
            // Any other return address inside this function's range raises a jump error. One
            // outside the range is dispatched as an indirect jump followed by a tail jump.
            if ((lr_160 & ~1U) - 34447494 < 82) throw JumpError("FUN_020DA084", 34447560, lr_160);
            {
                uint t_177 = (uint)ctx.R14;
                IndirectJump(ctx, lr_160);
                TailJump(ctx, t_177, saveLR___l_fn020da084);
            }
            }
            __l_fn020da084_exit:
            ctx.WriteCPSR(((ctx.CPSR) & ~0x20U) | ((lr_160 & 1) << 5), 0xFF);
            return;
        }
    }
}
