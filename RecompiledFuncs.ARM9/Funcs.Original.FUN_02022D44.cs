/*
 * Emulates one Thumb routine against a CPU context. It saves R3–R7 and LR in a 24-byte frame,
 * reads a 5-bit mode field from the object passed in R0, and sets an index in R4 according to that
 * mode. When the word at R5+216 is nonzero, that index picks an element from a strided block,
 * which is passed with the caller's R1 to FUN_02029BE4. When that word is zero, a chain of calls
 * on the object plus 24 runs instead and ends in a second FUN_02029BE4 call. Each guest call uses
 * the same push, call, pop and unwind-check steps, and both exits pop the frame and check where
 * the popped LR leads.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_02022D44
        public static void FUN_02022D44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02022D44u);
            // The caller's return address with the Thumb bit cleared; both exits compare the
            // popped LR with it to tell a plain return from a redirected one.
            uint __retTarget = (ctx.R14 & ~1u);
            // With a resume pending, each check that matches its site address jumps straight to
            // that label and skips the prologue, so the code after every label depends on R13
            // already pointing at this routine's 24-byte frame. If no site matches, the routine
            // runs from the start.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02022D60u)) goto __site_02022D60;
            if (Recomp.TakePendingResume(0x02022D6Cu)) goto __site_02022D6C;
            if (Recomp.TakePendingResume(0x02022D8Au)) goto __site_02022D8A;
            if (Recomp.TakePendingResume(0x02022D92u)) goto __site_02022D92;
            if (Recomp.TakePendingResume(0x02022D94u)) goto __site_02022D94;
            if (Recomp.TakePendingResume(0x02022DA6u)) goto __site_02022DA6;
            if (Recomp.TakePendingResume(0x02022DAEu)) goto __site_02022DAE;
            if (Recomp.TakePendingResume(0x02022DB0u)) goto __site_02022DB0;
            if (Recomp.TakePendingResume(0x02022DCEu)) goto __site_02022DCE;
            if (Recomp.TakePendingResume(0x02022DD0u)) goto __site_02022DD0;
            if (Recomp.TakePendingResume(0x02022DDCu)) goto __site_02022DDC;
            if (Recomp.TakePendingResume(0x02022DFCu)) goto __site_02022DFC;
            if (Recomp.TakePendingResume(0x02022E06u)) goto __site_02022E06;
            if (Recomp.TakePendingResume(0x02022E08u)) goto __site_02022E08;
            if (Recomp.TakePendingResume(0x02022E14u)) goto __site_02022E14;
            if (Recomp.TakePendingResume(0x02022E28u)) goto __site_02022E28;
            if (Recomp.TakePendingResume(0x02022E36u)) goto __site_02022E36;
            if (Recomp.TakePendingResume(0x02022E42u)) goto __site_02022E42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D40u, 11, true);
            Recomp.NoteBlock(ctx, 0x02022D44u);
            // Pending scheduler events are serviced only here at entry; the later blocks add to
            // Cycles without comparing against NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02022D44u);
            uint r13 = ctx.R13;
            // Push of R3–R7 and LR as six words written upward from SP−24, so R3's slot is the new
            // SP and LR sits at SP+20; both epilogues read them back at the same offsets.
            uint addr = r13 - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            // SP is lowered only after all six stores, as a full-descending push leaves it.
            ctx.R13 = r13 - 24;
            // R5 keeps the object pointer for every later field read, which frees R0 for the
            // loaded values.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            // The incoming R1 overwrites the slot that holds the saved R3. Both FUN_02029BE4 calls
            // read it back from [SP] as R0, and the epilogues load it into R3 rather than the
            // caller's R3.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R0 << 17;
            // Shifting left 17 and then right 27 keeps bits 14..10 of the word at R5+184 as a mode
            // from 0 to 31. For example, a word of 0x1400 becomes 0x28000000 after the left shift
            // and 5 after the right shift.
            ctx.R0 = ctx.R0 >> 27;
            ctx.R6 = ctx.R2;
            // R4 becomes the index used on every later path; it stays as the incoming R3 only when
            // the mode is neither 1 nor 5.
            ctx.R4 = ctx.R3;
            // Mode 1 goes to the table lookups at D60, mode 5 goes to the FUN_02022D18 call at
            // DA6, and any other mode goes directly to DB0.
            var __diff = ctx.R0 - 1;
            ctx.Z = __diff == 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D60u, true);
            goto __site_02022D60;
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D40u, 2, true);
            __diff = ctx.R0 - 5;
            ctx.Z = __diff == 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022DA6u, true);
            goto __site_02022DA6;
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022DB0u, true);
            goto __site_02022DB0;
            }
            }

        __site_02022D60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D60u, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 206;
            // FUN_020185E8 is called with R0 set to the incoming R2 and R1 set to the halfword at
            // R5+206.
            ctx.R1 = Loads.Halfword(ctx.R1);
            // Adding zero only moves R6 into R0 while setting N and Z from it; C and V always come
            // out false. The same pattern recurs before later calls.
            uint __addLhs = (uint)(ctx.R6);
            uint __addRhs = 0;
            uint __addRes = (uint)(__addLhs + __addRhs);
            ctx.N = ((int)(__addRes)) < 0;
            ctx.Z = __addRes == 0;
            ctx.C = __addRes < __addLhs;
            ctx.V = (((int)((__addLhs ^ __addRes) & (__addRhs ^ __addRes))) < 0);
            ctx.R0 = (uint)(__addRes);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // The return address is the next site plus 1, so bit 0 marks Thumb state as the
            // epilogue expects.
            ctx.R14 = 0x02022D6Cu + 1;
            Recomp.PushActiveCall(0x02022D6Cu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site cannot resume, the routine returns at once
            // and its epilogue never runs.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022D6Cu)) return;
        __site_02022D6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D60u, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 208;
            ctx.R6 = ctx.R1;
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R6 = ctx.R6 << 2;
            // FUN_020185E8's R1 result is used as an element number. R6 = R1*4 is its byte offset
            // into 4-byte entries of the table whose base is the word at R5+208, which R7 keeps
            // for D94. For example, R1 = 3 gives offset 12.
            ctx.R1 = ctx.R7 + ctx.R6;
            ctx.R0 = Memory.Read8(ctx.R1 + 3);
            ctx.R0 = ctx.R0 << 24;
            // Keeps the top two bits (7..6) of entry byte 3. If both are zero, control goes to
            // D8A, where FUN_020185E8 recomputes R4; otherwise R4 is clamped against entry byte 0.
            var __shr = ctx.R0 >> 30;
            ctx.Z = __shr == 0;
            ctx.R0 = (uint)(__shr);
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D8Au, true);
            goto __site_02022D8A;
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D80u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R1);
            var __subLhs = ctx.R4;
            var __subRhs = ctx.R0;
            var __subRes = __subLhs - __subRhs;
            ctx.N = ((int)(__subRes)) < 0;
            ctx.V = (((int)((__subLhs ^ __subRhs) & (__subLhs ^ __subRes))) < 0);
            // N != V after R4 − byte0 is a signed less-than. If R4 is already below byte0 it is
            // kept; otherwise it becomes byte0 − 1. For example, byte0 = 4 and R4 = 7 gives R4 =
            // 3, while R4 = 2 stays 2.
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D94u, true);
            goto __site_02022D94;
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D80u, 2, true);
            ctx.R4 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D94u, true);
            goto __site_02022D94;
            }
            }

        __site_02022D8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D80u, 4, true);
            // FUN_020185E8 is called with R0 = R4 and R1 = entry byte 0, and its R1 result becomes
            // the new R4 at D92.
            ctx.R1 = Memory.Read8(ctx.R1);
            uint __addLhs_4 = (uint)(ctx.R4);
            uint __addRhs_4 = 0;
            uint __addRes_4 = (uint)(__addLhs_4 + __addRhs_4);
            ctx.N = ((int)(__addRes_4)) < 0;
            ctx.Z = __addRes_4 == 0;
            ctx.C = __addRes_4 < __addLhs_4;
            ctx.V = (((int)((__addLhs_4 ^ __addRes_4) & (__addRhs_4 ^ __addRes_4))) < 0);
            ctx.R0 = (uint)(__addRes_4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x02022D92u + 1;
            Recomp.PushActiveCall(0x02022D92u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022D92u)) return;
        __site_02022D92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D80u, 1, true);
            ctx.R4 = ctx.R1;
        __site_02022D94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D80u, 6, true) + CPUTiming.FetchCycles(0x02022DA0u, 3, true);
            // Entry byte 1 is used as a starting offset, R4 is added to it, and the sum indexes a
            // second table of 4-byte entries whose base is the word at R5+212; byte 0 of that
            // entry replaces R4. For example, byte1 = 10 and R4 = 2 select entry 12, at byte
            // offset 48.
            ctx.R1 = ctx.R7 + ctx.R6;
            ctx.R1 = Memory.Read8(ctx.R1 + 1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 212;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R4 = Memory.Read8(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022DB0u, true);
            goto __site_02022DB0;

        __site_02022DA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DA0u, 4, true);
            // For mode 5, FUN_02022D18 is called with R0 = R5+24, and afterwards R4 is set to the
            // incoming R2 instead of the incoming R3.
            ctx.R0 = ctx.R5;
            uint __addLhs_5 = (uint)(ctx.R0);
            uint __addRhs_5 = 24;
            uint __addRes_5 = (uint)(__addLhs_5 + __addRhs_5);
            ctx.N = ((int)(__addRes_5)) < 0;
            ctx.Z = __addRes_5 == 0;
            ctx.C = __addRes_5 < __addLhs_5;
            ctx.V = (((int)((__addLhs_5 ^ __addRes_5) & (__addRhs_5 ^ __addRes_5))) < 0);
            ctx.R0 = (uint)(__addRes_5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D18u, true);
            ctx.R14 = 0x02022DAEu + 1;
            Recomp.PushActiveCall(0x02022DAEu);
            Funcs.FUN_02022D18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022DAEu)) return;
        __site_02022DAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DA0u, 1, true);
            ctx.R4 = ctx.R6;
        __site_02022DB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DA0u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 216;
            ctx.R3 = Loads.Word(ctx.R0);
            uint __tmp = ctx.R3;
            ctx.Z = __tmp == 0;
            // A zero word at R5+216 selects the call chain at DD0; otherwise that word is used as
            // the base of a strided block.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022DD0u, true);
            goto __site_02022DD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DA0u, 3, true) + CPUTiming.FetchCycles(0x02022DC0u, 7, true);
            // R5 moves to R5+188 here, and nothing later on this path uses it as the object
            // pointer before the epilogue restores it.
            ctx.R5 = ctx.R5 + 188;
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = ctx.R1;
            uint __mulLhs = (uint)(ctx.R4);
            uint __mulRhs = (uint)(ctx.R2);
            // R1 becomes base + R4*stride, with the stride taken from the word at R5+188. For
            // example, R4 = 3 and a stride of 0x20 give base + 0x60. The product wraps modulo 2^32
            // and is not checked.
            uint __mulRes = (uint)(__mulLhs * __mulRhs);
            ctx.R2 = (uint)(__mulRes);
            uint __addLhs_13 = (uint)(ctx.R3);
            uint __addRhs_13 = (uint)(ctx.R2);
            uint __addRes_13 = (uint)(__addLhs_13 + __addRhs_13);
            ctx.C = __addRes_13 < __addLhs_13;
            ctx.V = (((int)((__addLhs_13 ^ __addRes_13) & (__addRhs_13 ^ __addRes_13))) < 0);
            ctx.R1 = (uint)(__addRes_13);
            ctx.R2 = 0;
            uint __movRes_13 = 0;
            ctx.N = ((int)(__movRes_13)) < 0;
            ctx.Z = __movRes_13 == 0;
            // FUN_02029BE4 is called with R0 = the saved incoming R1, R1 = the element address, R2
            // = 0 and R3 = 0; the move of 0 also sets N false and Z true.
            ctx.R3 = (uint)(__movRes_13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029BE4u, true);
            ctx.R14 = 0x02022DCEu + 1;
            Recomp.PushActiveCall(0x02022DCEu);
            Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022DCEu)) return;
        __site_02022DCE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022DC0u, 1, true);
            // Epilogue: R3–R7 and LR are reloaded from the frame, with R3 getting the stored
            // incoming R1, and SP is raised by 24.
            var __r13 = ctx.R13;
            ctx.R3 = Memory.Read32(__r13);
            ctx.R4 = Memory.Read32(__r13 + 4);
            ctx.R5 = Memory.Read32(__r13 + 8);
            ctx.R6 = Memory.Read32(__r13 + 12);
            ctx.R7 = Memory.Read32(__r13 + 16);
            var __lr = Memory.Read32(__r13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__r13, 6, false);
            ctx.R13 = __r13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
            // When the popped LR differs from __retTarget, a target matching one of this routine's
            // labels continues there, any other address inside the routine's range raises
            // JumpError, and an outside address goes to IndirectJump followed by TailJump with the
            // pre-jump R14 and __retTarget.
            if ((__lr & ~1u) != __retTarget) {
                var __jumpTarget = __lr & ~1u;
                switch (__jumpTarget) {
                    // Known indirect jump targets
                    case 0x02022D60u: goto __site_02022D60;
                    case 0x02022D8Au: goto __site_02022D8A;
                    case 0x02022D94u: goto __site_02022D94;
                    case 0x02022DA6u: goto __site_02022DA6;
                    case 0x02022DB0u: goto __site_02022DB0;
                    case 0x02022DD0u: goto __site_02022DD0;
                    case 0x02022E08u: goto __site_02022E08;
                    case 0x02022E36u: goto __site_02022E36;
                }
                // Target inside our own function that is not a known site
                if (__jumpTarget >= 0x02022d46u && __jumpTarget <= 0x02022e47u) {
                    throw Recomp.JumpError("FUN_02022D44", 0x02022DCEu, __lr);
                }
                var __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __lr);
                Recomp.TailJump(ctx, __ret, __retTarget);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address, and
            // the other bits are left unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr & 1u) << 5), 0xFF);
            return;
        __site_02022DD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DC0u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 188;
            // FUN_02026998 is called with R0 = 0 minus the word at R5+188, so a stride of 0x20
            // passes 0xFFFFFFE0. Its R0 result is kept in R6 for the calls that follow.
            ctx.R0 = Loads.Word(ctx.R0);
            var __subLhs_28 = 0;
            var __subRhs_28 = ctx.R0;
            var __subRes_28 = __subLhs_28 - __subRhs_28;
            ctx.N = ((int)(__subRes_28)) < 0;
            ctx.Z = __subRes_28 == 0;
            // C is set only when the word at R5+188 is 0, since that is the one case where
            // subtracting it from zero does not borrow.
            ctx.C = __subLhs_28 >= __subRhs_28;
            ctx.V = (((int)((__subLhs_28 ^ __subRhs_28) & (__subLhs_28 ^ __subRes_28))) < 0);
            ctx.R0 = (uint)(__subRes_28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x02022DDCu + 1;
            Recomp.PushActiveCall(0x02022DDCu);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022DDCu)) return;
        __site_02022DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DC0u, 2, true) + CPUTiming.FetchCycles(0x02022DE0u, 5, true);
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 << 16;
            // Keeps bit 15 of the word at R5+184; for example, 0x8000 becomes 0x80000000 after the
            // left shift and 1 after the right shift. A clear bit goes to E08, and a set bit calls
            // FUN_0202D958 and then FUN_0202D9E8.
            var __shr_32 = ctx.R0 >> 31;
            ctx.Z = __shr_32 == 0;
            ctx.R0 = (uint)(__shr_32);
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E08u, true);
            goto __site_02022E08;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DE0u, 9, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 228;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R5;
            // FUN_0202D958 is called with R0 = R5+24 and R1 = the word read from the table at
            // R5+228, indexed by R4 in 4-byte steps.
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            uint __addLhs_35 = (uint)(ctx.R0);
            uint __addRhs_35 = 24;
            uint __addRes_35 = (uint)(__addLhs_35 + __addRhs_35);
            ctx.N = ((int)(__addRes_35)) < 0;
            ctx.Z = __addRes_35 == 0;
            ctx.C = __addRes_35 < __addLhs_35;
            ctx.V = (((int)((__addLhs_35 ^ __addRes_35) & (__addRhs_35 ^ __addRes_35))) < 0);
            ctx.R0 = (uint)(__addRes_35);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D958u, true);
            ctx.R14 = 0x02022DFCu + 1;
            Recomp.PushActiveCall(0x02022DFCu);
            Funcs.FUN_0202D958(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022DFCu)) return;
        __site_02022DFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022DE0u, 2, true) + CPUTiming.FetchCycles(0x02022E00u, 3, true);
            // R5 itself moves to object+24, and FUN_0202D9E8 is called with R0 = that address and
            // R1 = the FUN_02026998 result in R6.
            ctx.R5 = ctx.R5 + 24;
            ctx.R0 = ctx.R5;
            uint __addLhs_40 = (uint)(ctx.R6);
            uint __addRhs_40 = 0;
            uint __addRes_40 = (uint)(__addLhs_40 + __addRhs_40);
            ctx.N = ((int)(__addRes_40)) < 0;
            ctx.Z = __addRes_40 == 0;
            ctx.C = __addRes_40 < __addLhs_40;
            ctx.V = (((int)((__addLhs_40 ^ __addRes_40) & (__addRhs_40 ^ __addRes_40))) < 0);
            ctx.R1 = (uint)(__addRes_40);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D9E8u, true);
            ctx.R14 = 0x02022E06u + 1;
            Recomp.PushActiveCall(0x02022E06u);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E06u)) return;
        __site_02022E06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E00u, 1, true);
            // This branch skips the E08–E28 calls and rejoins the other branch at E36.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022E36u, true);
            goto __site_02022E36;
        __site_02022E08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E00u, 6, true);
            ctx.R0 = ctx.R5;
            // Charges the cycles for reading the 32-bit constant held at 0x02022E44 before it is
            // placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022E44u);
            ctx.R1 = 0x020FA8C0u;
            uint __addLhs_52 = (uint)(ctx.R0);
            uint __addRhs_52 = 24;
            uint __addRes_52 = (uint)(__addLhs_52 + __addRhs_52);
            ctx.C = __addRes_52 < __addLhs_52;
            ctx.V = (((int)((__addLhs_52 ^ __addRes_52) & (__addRhs_52 ^ __addRes_52))) < 0);
            ctx.R0 = (uint)(__addRes_52);
            uint __movRes_52 = 1;
            ctx.N = ((int)(__movRes_52)) < 0;
            ctx.Z = __movRes_52 == 0;
            // FUN_0202D984 is called with R0 = R5+24, R1 = that constant and R2 = 1.
            ctx.R2 = (uint)(__movRes_52);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984u, true);
            ctx.R14 = 0x02022E14u + 1;
            Recomp.PushActiveCall(0x02022E14u);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E14u)) return;
        __site_02022E14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E00u, 6, true) + CPUTiming.FetchCycles(0x02022E20u, 4, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 188;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R2;
            uint __addLhs_56 = (uint)(ctx.R0);
            uint __addRhs_56 = 24;
            uint __addRes_56 = (uint)(__addLhs_56 + __addRhs_56);
            ctx.C = __addRes_56 < __addLhs_56;
            ctx.V = (((int)((__addLhs_56 ^ __addRes_56) & (__addRhs_56 ^ __addRes_56))) < 0);
            ctx.R0 = (uint)(__addRes_56);
            uint __mulLhs_56 = (uint)(ctx.R4);
            uint __mulRhs_56 = (uint)(ctx.R1);
            // FUN_0202E178 is called with R0 = R5+24, R1 = R4 times the word at R5+188 and R2 = 1.
            // For example, R4 = 3 and a word of 0x20 give R1 = 0x60.
            uint __mulRes_56 = (uint)(__mulLhs_56 * __mulRhs_56);
            ctx.R1 = (uint)(__mulRes_56);
            uint __movRes_56 = 1;
            ctx.N = ((int)(__movRes_56)) < 0;
            ctx.Z = __movRes_56 == 0;
            ctx.R2 = (uint)(__movRes_56);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178u, true);
            ctx.R14 = 0x02022E28u + 1;
            Recomp.PushActiveCall(0x02022E28u);
            Funcs.FUN_0202E178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E28u)) return;
        __site_02022E28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E20u, 7, true);
            ctx.R0 = ctx.R5;
            // R5 is left advanced by 188; no later code on this path reads it before the epilogue
            // restores it.
            ctx.R5 = ctx.R5 + 188;
            ctx.R2 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 + 24;
            uint __addLhs_61 = (uint)(ctx.R6);
            uint __addRhs_61 = 0;
            uint __addRes_61 = (uint)(__addLhs_61 + __addRhs_61);
            ctx.N = ((int)(__addRes_61)) < 0;
            ctx.Z = __addRes_61 == 0;
            ctx.C = __addRes_61 < __addLhs_61;
            ctx.V = (((int)((__addLhs_61 ^ __addRes_61) & (__addRhs_61 ^ __addRes_61))) < 0);
            // FUN_0202E19C is called with R0 = object+24, R1 = R6 and R2 = the word at R5+188.
            ctx.R1 = (uint)(__addRes_61);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02022E36u + 1;
            Recomp.PushActiveCall(0x02022E36u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E36u)) return;
        __site_02022E36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022E20u, 5, true) + CPUTiming.FetchCycles(0x02022E40u, 1, true);
            // Both bit-15 branches meet here. FUN_02029BE4 is called with R0 = the saved incoming
            // R1, R1 = R6, R2 = 1 and R3 = 0, unlike the DB0 call, which passes an element address
            // and R2 = 0.
            ctx.R0 = Loads.Word(ctx.R13);
            uint __addLhs_68 = (uint)(ctx.R6);
            uint __addRhs_68 = 0;
            uint __addRes_68 = (uint)(__addLhs_68 + __addRhs_68);
            ctx.C = __addRes_68 < __addLhs_68;
            ctx.V = (((int)((__addLhs_68 ^ __addRes_68) & (__addRhs_68 ^ __addRes_68))) < 0);
            ctx.R1 = (uint)(__addRes_68);
            ctx.R2 = 1;
            uint __movRes_68 = 0;
            ctx.N = ((int)(__movRes_68)) < 0;
            ctx.Z = __movRes_68 == 0;
            ctx.R3 = (uint)(__movRes_68);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029BE4u, true);
            ctx.R14 = 0x02022E42u + 1;
            Recomp.PushActiveCall(0x02022E42u);
            Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022E42u)) return;
        __site_02022E42:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022E40u, 1, true);
            // The same epilogue as after DCE; only the site address reported by JumpError differs.
            var __r13_75 = ctx.R13;
            ctx.R3 = Memory.Read32(__r13_75);
            ctx.R4 = Memory.Read32(__r13_75 + 4);
            ctx.R5 = Memory.Read32(__r13_75 + 8);
            ctx.R6 = Memory.Read32(__r13_75 + 12);
            ctx.R7 = Memory.Read32(__r13_75 + 16);
            var __lr_75 = Memory.Read32(__r13_75 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__r13_75, 6, false);
            ctx.R13 = __r13_75 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lr_75, (__lr_75 & 1) != 0);
            if ((__lr_75 & ~1u) != __retTarget) {
                var __jumpTarget_75 = __lr_75 & ~1u;
                switch (__jumpTarget_75) {
                    // Known indirect jump targets
                    case 0x02022D60u: goto __site_02022D60;
                    case 0x02022D8Au: goto __site_02022D8A;
                    case 0x02022D94u: goto __site_02022D94;
                    case 0x02022DA6u: goto __site_02022DA6;
                    case 0x02022DB0u: goto __site_02022DB0;
                    case 0x02022DD0u: goto __site_02022DD0;
                    case 0x02022E08u: goto __site_02022E08;
                    case 0x02022E36u: goto __site_02022E36;
                }
                // Target inside our own function that is not a known site
                if (__jumpTarget_75 >= 0x02022d46u && __jumpTarget_75 <= 0x02022e47u) {
                    throw Recomp.JumpError("FUN_02022D44", 0x02022E42u, __lr_75);
                }
                var __ret_75 = ctx.R14;
                Recomp.IndirectJump(ctx, __lr_75);
                Recomp.TailJump(ctx, __ret_75, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__lr_75 & 1u) << 5), 0xFF);
        }
    }
}
