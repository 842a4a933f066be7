/*
 * Runs an emulated ARM routine on a RecompContext, keeping registers, flags, stack memory and
 * cycle counts in step. It saves R3 and the link register on the emulated stack and reads the word
 * at R0+148. When that word is nonzero, it calls FUN_020A5B64 with R1 set to one constant, then
 * pops and returns. Otherwise it reads the word at R0+144: unless that equals 2 it calls
 * FUN_020A5B64 with a second constant, and when it equals 2 it leaves 0xfffffd66 in R0. Each exit
 * pops the saved pair and checks the popped PC against the caller's return address.
 */
#pragma warning disable CS0028
using System;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020AD6C8(RecompContext ctx) {
                // 34264776 is 0x020AD6C8, the routine's entry address, in decimal; NoteBlock and
                // HandleEvents receive the same value.
                Recomp.NoteEntry(34264776u);
                // The caller's return address with bit 0, the Thumb flag, cleared; every pop
                // compares its PC against this to tell a normal return from a jump elsewhere.
                uint returnAddress = ctx.R14 & ~1u;
                // A pending resume jumps straight past the prologue to a point after one of the
                // calls or to a branch target, so the push below is not repeated.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020AD6DAu)) goto _L_020AD6DA;
                    if (Recomp.TakePendingResume(0x020AD6DCu)) goto _L_020AD6DC;
                    if (Recomp.TakePendingResume(0x020AD6ECu)) goto _L_020AD6EC;
                    if (Recomp.TakePendingResume(0x020AD6EEu)) goto _L_020AD6EE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD6C0u, 6, true);
                Recomp.NoteBlock(ctx, 34264776u);
                // Scheduler events run only once the cycle count has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34264776u);
                }
                uint stackPointer = ctx.R13;
                // Emulates pushing R3 and R14: R3 goes to the lower word and R14 four bytes above,
                // the layout each pop below reads back, and SP drops by 8 only after both writes.
                uint pushAddress = ctx.R13 - 8u;
                Memory.Write32(pushAddress, ctx.R3);
                Memory.Write32(pushAddress + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
                ctx.R13 = stackPointer - 8u;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 148u;
                ctx.R1 = Loads.Word(ctx.R1);
                uint firstField = ctx.R1;
                {
                    // Compare with zero; the branch below reads only Z. V is set when the operands
                    // differ in sign and the result's sign differs from the first operand, so
                    // subtracting 0 always leaves V false.
                    uint _p1 = firstField;
                    uint _p2 = 0u;
                    uint _r = _p1 - _p2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _p1 >= _p2;
                    ctx.V = ((_p1 ^ _p2) & (_p1 ^ _r)) >> 31 != 0;
                }
                // A zero word at R0+148 skips the first call and goes on to test the word at
                // R0+144.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD6DCu, true);
                    goto _L_020AD6DC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD6C0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD6F4u);
                ctx.R1 = 0x0210A230u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
                // Bit 0 set on the link register marks the return as Thumb; the same address
                // 0x020AD6DA is given to PushActiveCall.
                ctx.R14 = 0x020AD6DAu | 1u;
                Recomp.PushActiveCall(0x020AD6DAu);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                // If the call left an unwind in progress that cannot resume at 0x020AD6DA
                // (34264794), the routine exits at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34264794u)) return;
                _L_020AD6DA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD6C0u, 1, true);
                uint savedSp1 = ctx.R13;
                uint popAddress1 = ctx.R13;
                // R3 is restored from the lower word and the saved return PC read from the word
                // above, after which SP is back at its value on entry.
                ctx.R3 = Memory.Read32(popAddress1);
                uint poppedPc1 = Memory.Read32(popAddress1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress1, 2, false);
                ctx.R13 = savedSp1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc1, (poppedPc1 & 1) != 0);
                uint target;
                // A popped PC other than the caller's return address is dispatched. The two
                // in-routine branch targets jump to their labels. Any other address from
                // 0x020AD6CA up to 0x020AD6FF raises a JumpError, and anything else goes through
                // IndirectJump and TailJump. For example, 0x020AD6E0 minus 0x020AD6CA gives 0x16,
                // below 0x36, so it throws. An address below 0x020AD6CA wraps to a large unsigned
                // value and is jumped to.
                if ((poppedPc1 & ~1u) != returnAddress) {
                    target = poppedPc1 & ~1u;
                    switch (target) {
                        case 0x020AD6DCu: goto _L_020AD6DC;
                        case 0x020AD6EEu: goto _L_020AD6EE;
                    }
                    if ((poppedPc1 & ~1u) - 0x020AD6CAu < 0x36) {
                        throw Recomp.JumpError("FUN_020AD6C8", 0x020AD6DAu, poppedPc1);
                    }
                    uint linkRegister1 = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedPc1);
                    Recomp.TailJump(ctx, linkRegister1, returnAddress);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller
                // resumes in the state its return address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedPc1 & 1u) << 5, 0xff);
                return;
                _L_020AD6DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD6C0u, 2, true) + CPUTiming.FetchCycles(0x020AD6E0u, 3, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 144u;
                ctx.R1 = Loads.Word(ctx.R1);
                uint secondField = ctx.R1;
                {
                    uint _p1 = secondField;
                    // Equality with 2 selects the branch that sets 0xfffffd66 instead of calling
                    // FUN_020A5B64.
                    uint _p2 = 2u;
                    uint _r = _p1 - _p2;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _p1 >= _p2;
                    ctx.V = ((_p1 ^ _p2) & (_p1 ^ _r)) >> 31 != 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD6EEu, true);
                    goto _L_020AD6EE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD6E0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD6F8u);
                ctx.R1 = 0x0210A257u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
                ctx.R14 = 0x020AD6ECu | 1u;
                Recomp.PushActiveCall(0x020AD6ECu);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                // 34264812 is 0x020AD6EC, the label just after this second call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34264812u)) return;
                _L_020AD6EC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD6E0u, 1, true);
                uint savedSp2 = ctx.R13;
                uint popAddress2 = ctx.R13;
                ctx.R3 = Memory.Read32(popAddress2);
                uint poppedPc2 = Memory.Read32(popAddress2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress2, 2, false);
                ctx.R13 = savedSp2 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc2, (poppedPc2 & 1) != 0);
                // Same dispatch as after the first call: internal targets jump to labels, other
                // in-range targets throw, and outside targets are jumped to.
                if ((poppedPc2 & ~1u) != returnAddress) {
                    target = poppedPc2 & ~1u;
                    switch (target) {
                        case 0x020AD6DCu: goto _L_020AD6DC;
                        case 0x020AD6EEu: goto _L_020AD6EE;
                    }
                    if ((poppedPc2 & ~1u) - 0x020AD6CAu < 0x36) {
                        throw Recomp.JumpError("FUN_020AD6C8", 0x020AD6ECu, poppedPc2);
                    }
                    uint linkRegister2 = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedPc2);
                    Recomp.TailJump(ctx, linkRegister2, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedPc2 & 1u) << 5, 0xff);
                return;
                _L_020AD6EE:
                uint poppedPc3;
                // The loop repeats this block while the popped PC names its own label 0x020AD6EE.
                // It exits to _L_Return on a normal return and to _L_020AD6DC for that target.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD6E0u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD6FCu);
                    // The word at R0+144 equalled 2, so R0 is set to 0xfffffd66 before the frame
                    // is popped.
                    ctx.R0 = 0xfffffd66u;
                    uint savedSp3 = ctx.R13;
                    uint popAddress3 = ctx.R13;
                    ctx.R3 = Memory.Read32(popAddress3);
                    poppedPc3 = Memory.Read32(popAddress3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress3, 2, false);
                    ctx.R13 = savedSp3 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc3, (poppedPc3 & 1) != 0);
                    if ((poppedPc3 & ~1u) == returnAddress) goto _L_Return;
                    target = poppedPc3 & ~1u;
                    if (target == 0x020AD6DCu) goto _L_020AD6DC;
                } while (target == 0x020AD6EEu);
                // Any other popped target inside the routine throws. The rest leave through
                // IndirectJump and TailJump, after which control falls into _L_Return and sets the
                // Thumb bit from the popped PC.
                if ((poppedPc3 & ~1u) - 0x020AD6CAu < 0x36) {
                    throw Recomp.JumpError("FUN_020AD6C8", 0x020AD6F0u, poppedPc3);
                }
                uint linkRegister3 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedPc3);
                Recomp.TailJump(ctx, linkRegister3, returnAddress);
                _L_Return:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedPc3 & 1u) << 5, 0xff);
            }
        }
    }
}
