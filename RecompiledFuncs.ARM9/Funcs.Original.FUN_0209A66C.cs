/*
 * Runs one guest ARM9 Thumb routine against the register state in ctx. It saves R4 and LR on the
 * guest stack, keeps its R0 argument in R4 and stores a fixed word at that address. It then makes
 * three calls, and each one receives the same pointer in R0. The first call is indirect: the word
 * at R4+92 names a block, that block's first word names another block, and the function address is
 * the word at offset 12 of that second block. The other two calls are direct, and each call site
 * can be re-entered through its label when an unwind resumes there. At the end R0 again holds the
 * argument, R4 is restored and control returns through the saved address.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A66C(RecompContext ctx) {
            Recomp.NoteEntry(0x209a66c);

            // Return address with the Thumb bit cleared. The exit compares the popped address with
            // it to tell a plain return from any other jump.
            uint caller = ctx.R14 & ~(uint)1;
            // When a pending resume names one of the three post-call addresses, control jumps
            // straight to that label, so the prologue does not run a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x209A67C)) goto L_0209A67C;
                if (Recomp.TakePendingResume(0x209A682)) goto L_0209A682;
                if (Recomp.TakePendingResume(0x209A688)) goto L_0209A688;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a660, 8, true);
            Recomp.NoteBlock(ctx, 0x209a66c);
            // Pending scheduler events run before the body once the cycle count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x209a66c);
            }
            uint stackPointer = ctx.R13;
            // Push of R4 and LR: R4 goes to SP-8 and LR to SP-4, and SP drops by 8 only after both
            // writes.
            uint stackOffset = stackPointer - 8;
            Memory.Write32(stackOffset, ctx.R4);
            Memory.Write32(stackOffset + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOffset, 2, true);
            ctx.R13 = stackPointer - 8;
            // Moves R0 into R4 and sets flags the way an add of zero would. N and Z follow the
            // value, while C and V always end false because adding 0 can neither carry nor
            // overflow.
            uint summand1 = ctx.R0;
            uint summand2 = 0;
            uint result = summand1 + summand2;
            ctx.N = (result & 0x80000000u) != 0;
            ctx.Z = result == 0;
            ctx.C = result < summand1;
            ctx.V = ((summand1 ^ result) & (summand2 ^ result) & 0x80000000u) != 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A68C);
            ctx.R0 = 0x2107fd4;
            // Overwrites the first word of the object at R4 with a fixed value before any call is
            // made.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 92);
            // Two loads through the object: the word at R4+92 names a block, its first word names
            // another block, and the word at offset 12 there is the call target.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint target = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Return address 0x209A67C with bit 0 set, so the callee comes back in Thumb state to
            // the label below.
            ctx.R14 = 0x209a67d;
            Recomp.LookupFunc(target)(ctx);
            // If an unwind is in progress and this is not the address to resume at, the function
            // returns at once so the unwind keeps moving up.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A67C)) return;
        L_0209A67C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a660, 2, true) + CPUTiming.FetchCycles(0x209a680, 1, true);
            // R0 is reloaded from R4 so the next call gets the same pointer, with the same flag
            // update as at entry.
            uint summand3 = ctx.R4;
            uint summand4 = 0;
            uint result2 = summand3 + summand4;
            ctx.N = (result2 & 0x80000000u) != 0;
            ctx.Z = result2 == 0;
            ctx.C = result2 < summand3;
            ctx.V = ((summand3 ^ result2) & (summand4 ^ result2) & 0x80000000u) != 0;
            ctx.R0 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b05c, true);
            ctx.R14 = 0x209a683;
            // The resume address is recorded for the length of the direct call and removed after
            // it returns.
            Recomp.PushActiveCall(0x209A682);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A682)) return;
        L_0209A682:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a680, 3, true);
            uint summand5 = ctx.R4;
            uint summand6 = 0;
            uint result3 = summand5 + summand6;
            ctx.N = (result3 & 0x80000000u) != 0;
            ctx.Z = result3 == 0;
            ctx.C = result3 < summand5;
            ctx.V = ((summand5 ^ result3) & (summand6 ^ result3) & 0x80000000u) != 0;
            ctx.R0 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
            ctx.R14 = 0x209a689;
            Recomp.PushActiveCall(0x209A688);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A688)) return;
        L_0209A688:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209a680, 2, true);
            uint summand7 = ctx.R4;
            uint summand8 = 0;
            uint result4 = summand7 + summand8;
            ctx.N = (result4 & 0x80000000u) != 0;
            ctx.Z = result4 == 0;
            ctx.C = result4 < summand7;
            ctx.V = ((summand7 ^ result4) & (summand8 ^ result4) & 0x80000000u) != 0;
            ctx.R0 = result4;
            uint stackPointer2 = ctx.R13;
            uint stackOffset2 = stackPointer2;
            // Pops R4 and the return address from the two words pushed on entry and gives the 8
            // bytes back to SP.
            ctx.R4 = Memory.Read32(stackOffset2);
            uint retAddr = Memory.Read32(stackOffset2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOffset2, 2, false);
            ctx.R13 = stackPointer2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
            // A popped address other than the caller is handled here. The first call's return
            // point loops back into the body. An address inside this routine, 0x209A66E up to
            // 0x209A68F (where the unsigned difference is below 0x22), raises a jump error. Any
            // other address runs through IndirectJump and then TailJump.
            if ((retAddr & ~1u) != caller) {
                if ((retAddr & ~1u) == 0x209a67c) goto L_0209A67C;
                if (((retAddr & ~1u) - 0x209a66e) < 0x22)
                    throw Recomp.JumpError("FUN_0209A66C", 0x209A68A, retAddr);
                uint linkReg = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, linkReg, caller);
            }
            // Sets the Thumb bit, CPSR bit 5, from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retAddr & 1) << 5, 0xFF);
        }
    }
}
