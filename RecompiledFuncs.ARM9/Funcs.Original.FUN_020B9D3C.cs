/*
 * Runs one ARM9 Thumb routine against the register context. It saves R3, R4, R5 and LR on the
 * guest stack, keeps the incoming R0 pointer in R4 and makes nine calls in a fixed order. Calls
 * with R0 reset to that pointer and R1 = 1, 2, 3 or 4 alternate with calls whose R1 comes from
 * halfwords reached through the word at pointer+0xC, and a last call gets only the pointer. Fetch
 * cycles go to the scheduler before each block, and each call records its return site so that a
 * pending resume can jump to the label after it.
 */
namespace RecompiledFuncs.ARM9;

// Function source: mm3 @ 0x020B9d3c, Thumb
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020B9D3C(LibRecomp.RecompContext ctx) {
            // Entry is noted before any resume check, so fresh runs and resumed runs both record
            // it.
            LibRecomp.ARM9.Recomp.NoteEntry(34315580u);
            // This is LR with bit 0 cleared; the exit path compares the popped PC against it to
            // tell a plain return from a redirected one.
            uint __return_addr = ctx.R14 & 0xfffffffeu;
            // Each check names the return site of one call (34315590 is where the first call
            // returns) and jumps to the label after that call, so the prologue push is not
            // repeated.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315590u)) goto L_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315598u)) goto L_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315606u)) goto L_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315614u)) goto L_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315622u)) goto L_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315638u)) goto L_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315646u)) goto L_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315660u)) goto L_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34315666u)) goto L_8;
            }
            // The fetch cost is split around 34315584: 2 halfwords at 34315580 and 34315582, then
            // 3 from 34315584 on; 34315552 and 34315584 are 32 bytes apart.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315552u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34315584u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34315580u);
            // Pending scheduled events run here once the cycle count reaches NextEvent, before
            // this block's effects.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34315580u);
            {
                // push {r3, r4, r5, lr}
                var sp = ctx.R13;
                // The push is full-descending: R3 goes to sp-16 and LR to sp-4, and the pop below
                // reads the same four slots in the same order.
                var sp_after = sp - 16u;
                NTRModern.ARM9.Memory.Write32(sp_after + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(sp_after + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp_after + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp_after + 12u, ctx.R14);
                // Deducts the cycle credit CPUTiming gives for the four sequential stores.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_after, 4, true);
                ctx.R13 = ctx.R13 - 16u;
                // adds r4, r0, #0
                ctx.R4 = ctx.R0 + 0x0u;
                // Adding zero can neither carry nor overflow, so C and V are cleared; N and Z are
                // settled by the movs that follows.
                ctx.C = false;
                ctx.V = false;
                // movs r1, #1
                ctx.R1 = 0x1u;
                // A movs of 1 gives a positive, nonzero result, so N and Z end false.
                ctx.N = false;
                ctx.Z = false;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            // The return site 34315590 has bit 0 set to mark a Thumb return; without that bit it
            // is the resume key and label L_0.
            ctx.R14 = 34315591u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315590u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind the routine continues only when TryResumeAt accepts this call site;
            // otherwise it returns at once without running the pop.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315590u)) return;
            L_0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315584u, 4, true);
            // R0 is not reloaded, so this call receives whatever the previous call left in R0; R1
            // is the halfword at offset 0 of the block whose address is stored at R4+0xC.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4) + 0xcu);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34315599u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315598u);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315598u)) return;
            L_1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315584u, 4, true);
            // R0 is restored from R4 before each numbered call, which relies on R4 still holding
            // the incoming pointer after the callees return.
            ctx.R0 = ctx.R4 + 0x0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0x2u;
            ctx.N = false;
            ctx.Z = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34315607u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315606u);
            Funcs.FUN_020D090C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315606u)) return;
            L_2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315584u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4) + 0xcu);
            // This is the same lookup as after the first call, but it reads the halfword at offset
            // 2.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1) + 0x2u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407668u, true);
            ctx.R14 = 34315615u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315614u);
            Funcs.FUN_020D04F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315614u)) return;
            L_3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315584u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34315616u, 3, true);
            ctx.R0 = ctx.R4 + 0x0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0x3u;
            ctx.N = false;
            ctx.Z = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408752u, true);
            ctx.R14 = 34315623u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315622u);
            Funcs.FUN_020D0930(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315622u)) return;
            L_4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315616u, 8, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4) + 0xcu);
            // R5 also feeds the second subtraction after the next call, which reuses R5 without
            // setting it again.
            ctx.R5 = 0x7eu;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1) + 0x4u);
            ctx.R2 = 0x4au;
            // R1 becomes 8 times the halfword h at offset 4, and the subtraction below gives R1 =
            // 0x7e - 8*h; for example, h = 5 gives 126 - 40 = 86.
            ctx.R1 = (ctx.R1) << (3 /* C# semantics */);
            {
                // subs r1, r5, r1
                var minuend = ctx.R5;
                var subtrahend = ctx.R1;
                var difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                // C is set when no borrow occurs (R5 >= R1). With h = 20, 126 - 160 wraps to
                // 0xFFFFFFDE, which gives N = 1, Z = 0 and C = 0.
                ctx.C = minuend >= subtrahend;
                // V is set only on signed overflow; in the h = 20 case, 0xDE & 0xFFFFFFA0 = 0x80
                // is positive as an int, so V = 0.
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
                ctx.R1 = difference;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407372u, true);
            ctx.R14 = 34315639u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315638u);
            // As with the second call, R0 still carries the previous call's result.
            Funcs.FUN_020D03CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315638u)) return;
            L_5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315616u, 4, true);
            ctx.R0 = ctx.R4 + 0x0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0x4u;
            ctx.N = false;
            ctx.Z = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408752u, true);
            ctx.R14 = 34315647u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315646u);
            Funcs.FUN_020D0930(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315646u)) return;
            L_6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315616u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34315648u, 6, true);
            // Recomputes 0x7e - 8*h from the same halfword at offset 4, this time with R2 = 0x59
            // for the second FUN_020D03CC call.
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4) + 0xcu);
            ctx.R2 = 0x59u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword((ctx.R1) + 0x4u);
            ctx.R1 = (ctx.R1) << (3 /* C# semantics */);
            {
                // subs r1, r5, r1
                var minuend = ctx.R5;
                var subtrahend = ctx.R1;
                var difference = minuend - subtrahend;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = minuend >= subtrahend;
                ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
                ctx.R1 = difference;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407372u, true);
            ctx.R14 = 34315661u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315660u);
            Funcs.FUN_020D03CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315660u)) return;
            L_7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34315648u, 3, true);
            ctx.R0 = ctx.R4 + 0x0u;
            // Unlike the earlier adds, N and Z here come from R4 itself, because no movs follows
            // to overwrite them before the call.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408764u, true);
            ctx.R14 = 34315667u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34315666u);
            Funcs.FUN_020D093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34315666u)) return;
            L_8:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34315648u, 1, true);
            {
                // pop {r3, r4, r5, pc} (+return)
                var sp = ctx.R13;
                uint sp_cursor = sp;
                // Reads back the four slots written by the push; the fourth becomes the return
                // target rather than LR.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_cursor + 0 * 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_cursor + 1 * 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_cursor + 2 * 4);
                var popped_pc = NTRModern.ARM9.Memory.Read32(sp_cursor + 3 * 4);
                // Deducts the credit for the four sequential loads, as was done for the push.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_cursor, 4, false);
                ctx.R13 = sp + 16u;
                // The jump cost uses Thumb or ARM timing according to bit 0 of the popped target.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped_pc, (popped_pc & 1u) != 0u);
                // A match with the entry LR means an ordinary return to the caller; any other
                // value takes the redirected path.
                if (((popped_pc & ~1u) != __return_addr)) {
                    // A target inside this routine's own span, from 34315582 to the last return
                    // site 34315667, raises JumpError instead of being followed.
                    if (((popped_pc & ~1u) >= 34315582u)
                        && ((popped_pc & ~1u) <= 34315667u))
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B9D3C", 34315666u, popped_pc);
                    // R14 is captured before IndirectJump runs, so TailJump gets the value present
                    // at the pop together with the entry return address.
                    var __return_to = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped_pc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __return_to, __return_addr);
                }
                // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address, so the caller
                // resumes in the state its return address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((popped_pc & 0x1u) << 5), 0xFF);
            }
        }
    }
}
