/*
 * Runs one guest routine against the shared RecompContext. It saves R1–R7 and LR in a 32-byte
 * stack frame and keeps the incoming R0 in R5, and when R1 is nonzero it fetches a record pointer
 * from FUN_020B0028. A record whose first word is not 0x8008000 ends the routine early through
 * FUN_020A5B64; otherwise the record's second word becomes R4. The main path reads the word at
 * R5+0x8C, calls FUN_020A8BA0 and, on conditions, FUN_020A7EF0 and FUN_020AFFCC. It then fills an
 * 8-byte record in its own frame through FUN_020A4768, passes that record to FUN_020B0008 and
 * FUN_020A414C, and returns 0. Each call is wrapped in Push/PopActiveCall so an unwind can
 * re-enter at the matching resume label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A46FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A46FC);
            uint __entryLR = ctx.R14 & ~1u;
            // When an unwind is being replayed, this jumps straight to the label being resumed.
            // Each address is a call's return point or a branch target with bit 0 clear. For
            // example, the call below sets R14 to 0x20A470D and resumes at 0x20A470C.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20A470C)) goto L20A470C;
                if (Recomp.TakePendingResume(0x20A471C)) goto L20A471C;
                if (Recomp.TakePendingResume(0x20A471E)) goto L20A471E;
                if (Recomp.TakePendingResume(0x20A4720)) goto L20A4720;
                if (Recomp.TakePendingResume(0x20A472C)) goto L20A472C;
                if (Recomp.TakePendingResume(0x20A4738)) goto L20A4738;
                if (Recomp.TakePendingResume(0x20A4742)) goto L20A4742;
                if (Recomp.TakePendingResume(0x20A474C)) goto L20A474C;
                if (Recomp.TakePendingResume(0x20A4754)) goto L20A4754;
                if (Recomp.TakePendingResume(0x20A475A)) goto L20A475A;
            }
            // The first block's fetch cost is charged before any guest work. Pending scheduler
            // events run as soon as Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A46E0, 2, true) + CPUTiming.FetchCycles(0x20A4700, 3, true);
            Recomp.NoteBlock(ctx, 0x20A46FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20A46FC); }
            uint r13off = ctx.R13;
            // After the push, SP+0..SP+24 hold R1..R7 and SP+28 holds LR. The slots at SP+0 and
            // SP+4 later serve as the record built by FUN_020A4768, so the final epilogue reloads
            // R1 and R2 from whatever that record holds.
            Memory.Write32(r13off-32, ctx.R1);
            Memory.Write32(r13off-28, ctx.R2);
            Memory.Write32(r13off-24, ctx.R3);
            Memory.Write32(r13off-20, ctx.R4);
            Memory.Write32(r13off-16, ctx.R5);
            Memory.Write32(r13off-12, ctx.R6);
            Memory.Write32(r13off-8, ctx.R7);
            Memory.Write32(r13off-4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13off-32, 8, true);
            ctx.R13 = ctx.R13 - 32;
            ctx.R5 = ctx.R0;
            ctx.R4 = 0;
            // With R1 zero, R4 stays 0. FUN_020A7EF0 then gets R2 = 0 and FUN_020AFFCC is skipped.
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4720, true); goto L20A4720; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4700, 3, true);
            // This is SUB R1, R4, #1 with R4 just set to 0. The result is 0xFFFFFFFF with N=1,
            // Z=0, C=0 and V=0, and it becomes FUN_020B0028's R1 argument.
            uint op4_3_1_l = ctx.R4;
            uint op4_3_1_r = 0x1;
            uint op4_3_1_result = op4_3_1_l - op4_3_1_r;
            ctx.N = (int)op4_3_1_result < 0;
            ctx.Z = op4_3_1_result == 0;
            ctx.C = op4_3_1_l >= op4_3_1_r;
            ctx.V = ((int)((op4_3_1_l ^ op4_3_1_r) & (op4_3_1_l ^ op4_3_1_result)) < 0);
            ctx.R1 = op4_3_1_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0028, true);
            ctx.R14 = (uint)0x20A470D;
            Recomp.PushActiveCall(0x20A470C);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, execution continues here only when the unwind
            // targets this return point; otherwise the routine returns so outer frames handle it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A470C)) return;
            L20A470C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4700, 4, true);
            // R0 is FUN_020B0028's result, read as a pointer. A first word of 0x8008000 is the tag
            // FUN_020A4768 writes, and in that case the second word is loaded into R4 at L20A471E.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A4760);
            ctx.R1 = 0x8008000;
            uint op4_5_0_l = ctx.R2;
            uint op4_5_0_r = ctx.R1;
            uint op4_5_0_result = op4_5_0_l - op4_5_0_r;
            ctx.Z = op4_5_0_result == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A471E, true); goto L20A471E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4700, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A4764);
            // On a tag mismatch, FUN_020A5B64 runs with R0 = the original R0 and R1 = 0x2108BAA.
            // The frame is then popped and R0 keeps that call's result.
            ctx.R1 = 0x2108BAA;
            uint op4_4_0_l = ctx.R5;
            uint op4_4_0_r = 0x0;
            // Adding 0 works as a flag-setting move, so C and V always end up 0.
            uint op4_4_0_result = op4_4_0_l + op4_4_0_r;
            ctx.N = (int)op4_4_0_result < 0;
            ctx.Z = op4_4_0_result == 0;
            ctx.C = (uint)op4_4_0_result < op4_4_0_l;
            ctx.V = ((int)((op4_4_0_l ^ op4_4_0_result) & (op4_4_0_r ^ op4_4_0_result)) < 0);
            ctx.R0 = op4_4_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5B64, true);
            ctx.R14 = (uint)0x20A471D;
            Recomp.PushActiveCall(0x20A471C);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A471C)) return;
            L20A471C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A4700, 1, true);
            uint r13off_NaN = ctx.R13;
            ctx.R1 = Memory.Read32(r13off_NaN+0);
            ctx.R2 = Memory.Read32(r13off_NaN+4);
            ctx.R3 = Memory.Read32(r13off_NaN+8);
            ctx.R4 = Memory.Read32(r13off_NaN+12);
            ctx.R5 = Memory.Read32(r13off_NaN+16);
            ctx.R6 = Memory.Read32(r13off_NaN+20);
            ctx.R7 = Memory.Read32(r13off_NaN+24);
            uint tmpLR = Memory.Read32(r13off_NaN+28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13off_NaN, 8, false);
            ctx.R13 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpLR, (tmpLR & 1) != 0);
            // A popped return address that differs from the entry LR is treated as a jump. Known
            // labels continue inside this routine. Any other address in 0x20A46FE..0x20A4767
            // throws, for example 0x20A4700 − 0x20A46FE = 2 < 0x6A. Addresses below the range wrap
            // to large unsigned values and, like those above it, go through IndirectJump and
            // TailJump.
            if ((tmpLR & ~1u) != __entryLR) {
              switch (tmpLR & ~1u) {
              case 0x20A471E: goto L20A471E;
              case 0x20A4720: goto L20A4720;
              case 0x20A4738: goto L20A4738;
              case 0x20A4742: goto L20A4742;
              default: break;
              }
              if (((tmpLR & ~1u) - 0x20A46FE) < 0x6A) throw Recomp.JumpError("FUN_020A46FC", 0x20A471C, tmpLR);
              var __tmp0 = ctx.R14;
              Recomp.IndirectJump(ctx, tmpLR); Recomp.TailJump(ctx, __tmp0, __entryLR);
            }
            // Mask 0xFFFFFFDF clears only bit 5, which then takes bit 0 of the return address. For
            // example, the return address = 0x20A470D sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | ((tmpLR & (1<<0)) << 5)), 0xFF);
            return;
            L20A471E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4700, 1, true);
            // This falls through into L20A4720, so R4 now holds the record's second word.
            ctx.R4 = Loads.Word(ctx.R0+4);
            L20A4720:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4720, 6, true);
            ctx.R0 = ctx.R5;
            // R6 gets the word at R5+0x8C. This ADD sets only C and V; N and Z come from the move
            // of 0x5C, which is FUN_020A8BA0's argument.
            uint op4_9_0_l = ctx.R0;
            uint op4_9_0_r = 0x8C;
            uint op4_9_0_result = op4_9_0_l + op4_9_0_r;
            ctx.C = (uint)op4_9_0_result < op4_9_0_l;
            ctx.V = ((int)((op4_9_0_l ^ op4_9_0_result) & (op4_9_0_r ^ op4_9_0_result)) < 0);
            ctx.R0 = op4_9_0_result;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = 0x5C;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8BA0, true);
            ctx.R14 = (uint)0x20A472D;
            Recomp.PushActiveCall(0x20A472C);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A472C)) return;
            L20A472C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4720, 2, true);
            // R7 keeps FUN_020A8BA0's result. A zero result skips FUN_020A7EF0, but R7 still goes
            // into the record at L20A4742.
            ctx.R7 = ctx.R0;
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4738, true); goto L20A4738; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4720, 4, true);
            // FUN_020A7EF0 receives R0 = R7, R1 = the word from R5+0x8C and R2 = R4.
            ctx.R1 = ctx.R6;
            uint op4_18_0_l = ctx.R4;
            uint op4_18_0_r = 0x0;
            uint op4_18_0_result = op4_18_0_l + op4_18_0_r;
            ctx.N = (int)op4_18_0_result < 0;
            ctx.Z = op4_18_0_result == 0;
            ctx.C = (uint)op4_18_0_result < op4_18_0_l;
            ctx.V = ((int)((op4_18_0_l ^ op4_18_0_result) & (op4_18_0_r ^ op4_18_0_result)) < 0);
            ctx.R2 = op4_18_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A7EF0, true);
            ctx.R14 = (uint)0x20A4739;
            Recomp.PushActiveCall(0x20A4738);
            Funcs.FUN_020A7EF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A4738)) return;
            L20A4738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4720, 2, true);
            // FUN_020AFFCC runs with R0 = R5 only when R4 is nonzero, that is, when a tagged
            // record supplied a nonzero second word.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4742, true); goto L20A4742; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4720, 2, true) + CPUTiming.FetchCycles(0x20A4740, 1, true);
            uint op4_20_0_l = ctx.R5;
            uint op4_20_0_r = 0x0;
            uint op4_20_0_result = op4_20_0_l + op4_20_0_r;
            ctx.N = (int)op4_20_0_result < 0;
            ctx.Z = op4_20_0_result == 0;
            ctx.C = (uint)op4_20_0_result < op4_20_0_l;
            ctx.V = ((int)((op4_20_0_l ^ op4_20_0_result) & (op4_20_0_r ^ op4_20_0_result)) < 0);
            ctx.R0 = op4_20_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20AFFCC, true);
            ctx.R14 = (uint)0x20A4743;
            Recomp.PushActiveCall(0x20A4742);
            Funcs.FUN_020AFFCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A4742)) return;
            L20A4742:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4740, 5, true);
            // R4 = SP points at the saved R1/R2 slots. FUN_020A4768 gets R0 = SP and R1 = R7 and
            // writes the tag and R7 there.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R4;
            uint op4_24_0_l = ctx.R7;
            uint op4_24_0_r = 0x0;
            uint op4_24_0_result = op4_24_0_l + op4_24_0_r;
            ctx.N = (int)op4_24_0_result < 0;
            ctx.Z = op4_24_0_result == 0;
            ctx.C = (uint)op4_24_0_result < op4_24_0_l;
            ctx.V = ((int)((op4_24_0_l ^ op4_24_0_result) & (op4_24_0_r ^ op4_24_0_result)) < 0);
            ctx.R1 = op4_24_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4768, true);
            ctx.R14 = (uint)0x20A474D;
            Recomp.PushActiveCall(0x20A474C);
            Funcs.FUN_020A4768(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A474C)) return;
            L20A474C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4740, 4, true);
            // FUN_020B0008 gets R0 = R5 and R1 = R4, the record address. R4 is read again as that
            // address for the next call.
            ctx.R0 = ctx.R5;
            uint op4_26_0_l = ctx.R4;
            uint op4_26_0_r = 0x0;
            uint op4_26_0_result = op4_26_0_l + op4_26_0_r;
            ctx.N = (int)op4_26_0_result < 0;
            ctx.Z = op4_26_0_result == 0;
            ctx.C = (uint)op4_26_0_result < op4_26_0_l;
            ctx.V = ((int)((op4_26_0_l ^ op4_26_0_result) & (op4_26_0_r ^ op4_26_0_result)) < 0);
            ctx.R1 = op4_26_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0008, true);
            ctx.R14 = (uint)0x20A4755;
            Recomp.PushActiveCall(0x20A4754);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A4754)) return;
            L20A4754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A4740, 3, true);
            uint op4_28_0_l = ctx.R4;
            uint op4_28_0_r = 0x0;
            uint op4_28_0_result = op4_28_0_l + op4_28_0_r;
            ctx.N = (int)op4_28_0_result < 0;
            ctx.Z = op4_28_0_result == 0;
            ctx.C = (uint)op4_28_0_result < op4_28_0_l;
            ctx.V = ((int)((op4_28_0_l ^ op4_28_0_result) & (op4_28_0_r ^ op4_28_0_result)) < 0);
            // FUN_020A414C receives the record address in R0.
            ctx.R0 = op4_28_0_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A414C, true);
            ctx.R14 = (uint)0x20A475B;
            Recomp.PushActiveCall(0x20A475A);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A475A)) return;
            L20A475A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A4740, 2, true);
            // The return value 0 is set with N=0 and Z=1 before the same epilogue rules as the
            // early exit.
            uint op4_30_0_l = 0x0;
            uint op4_30_0_r = 0x0;
            uint op4_30_0_result = op4_30_0_l + op4_30_0_r;
            ctx.N = (int)op4_30_0_result < 0;
            ctx.Z = op4_30_0_result == 0;
            ctx.R0 = op4_30_0_result;
            uint r13off_NaN_R1 = ctx.R13;
            ctx.R1 = Memory.Read32(r13off_NaN_R1+0);
            ctx.R2 = Memory.Read32(r13off_NaN_R1+4);
            ctx.R3 = Memory.Read32(r13off_NaN_R1+8);
            ctx.R4 = Memory.Read32(r13off_NaN_R1+12);
            ctx.R5 = Memory.Read32(r13off_NaN_R1+16);
            ctx.R6 = Memory.Read32(r13off_NaN_R1+20);
            ctx.R7 = Memory.Read32(r13off_NaN_R1+24);
            uint tmpLR_NaN = Memory.Read32(r13off_NaN_R1+28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13off_NaN_R1, 8, false);
            ctx.R13 = ctx.R13 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpLR_NaN, (tmpLR_NaN & 1) != 0);
            if ((tmpLR_NaN & ~1u) != __entryLR) {
              switch (tmpLR_NaN & ~1u) {
              case 0x20A471E: goto L20A471E;
              case 0x20A4720: goto L20A4720;
              case 0x20A4738: goto L20A4738;
              case 0x20A4742: goto L20A4742;
              default: break;
              }
              if (((tmpLR_NaN & ~1u) - 0x20A46FE) < 0x6A) throw Recomp.JumpError("FUN_020A46FC", 0x20A475C, tmpLR_NaN);
              var __tmp0_NaN = ctx.R14;
              Recomp.IndirectJump(ctx, tmpLR_NaN); Recomp.TailJump(ctx, __tmp0_NaN, __entryLR);
            }
            // As in the early exit, bit 5 of CPSR takes bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | ((tmpLR_NaN & (1<<0)) << 5)), 0xFF);
        }
    }
}
