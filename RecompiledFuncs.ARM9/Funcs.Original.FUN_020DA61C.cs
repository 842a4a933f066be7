/*
 * Runs the guest ARM9 routine at 0x020DA61C against the register state in ctx, keeping guest stack
 * memory, condition flags and the cycle count in step as it goes. R0 on entry indexes a word table
 * at 0x020F9D98, and R1 points to a record whose words at +0 and +8 are subtracted from words
 * copied out of each candidate. When the byte at 0x0227E238+4 and the upper half of an early call
 * result are both zero, a short setup-and-teardown path runs and returns 0. Otherwise a loop of
 * passes runs over a 16-entry table and a linked list, raising a limit by 0x400 per pass, followed
 * by one more pass of each that takes its limit from the table; R0 returns how many entries and
 * nodes were acted on. Direct calls are bracketed by Push/PopActiveCall and followed by a Resume_
 * label, so a pending resume can re-enter the method at that point, and the epilogue either
 * returns to the caller's link address or dispatches through those labels.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All guest state travels through ctx. R0 and R1 are the inputs, R0 carries the result
        /// back, and R4 to R7 and R13 are restored from the stack before leaving. The method ends
        /// in one of three ways: it falls off the end when the popped return address matches the
        /// incoming link register, it jumps to one of its own labels, or it hands off to
        /// IndirectJump and TailJump.
        /// </summary>
        public static void FUN_020DA61C(LibRecomp.RecompContext ctx) {
            // Entry is recorded before the pending-resume check, so it is noted both for a fresh
            // call and for a re-entry that jumps into the middle of the method.
            Recomp.NoteEntry(0x020DA61C);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address with it to decide whether this is an ordinary return. Example:
            // LR 0x02012345 gives 0x02012344.
            uint __jump_target = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, each TakePendingResume call tests one return point inside
            // this method, and the first match jumps straight to the code after that call. The
            // prologue is skipped on this path, so the frame, R4 to R7 and R13 must already hold
            // what the earlier run left there.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020DA628)) goto Resume_0x020DA628;
                if (Recomp.TakePendingResume(0x020DA62C)) goto Resume_0x020DA62C;
                if (Recomp.TakePendingResume(0x020DA652)) goto Resume_0x020DA652;
                if (Recomp.TakePendingResume(0x020DA65E)) goto Resume_0x020DA65E;
                if (Recomp.TakePendingResume(0x020DA670)) goto Resume_0x020DA670;
                if (Recomp.TakePendingResume(0x020DA672)) goto Resume_0x020DA672;
                if (Recomp.TakePendingResume(0x020DA676)) goto Resume_0x020DA676;
                if (Recomp.TakePendingResume(0x020DA67C)) goto Resume_0x020DA67C;
                if (Recomp.TakePendingResume(0x020DA68C)) goto Resume_0x020DA68C;
                if (Recomp.TakePendingResume(0x020DA6B4)) goto Resume_0x020DA6B4;
                if (Recomp.TakePendingResume(0x020DA6C4)) goto Resume_0x020DA6C4;
                if (Recomp.TakePendingResume(0x020DA6C8)) goto Resume_0x020DA6C8;
                if (Recomp.TakePendingResume(0x020DA6CC)) goto Resume_0x020DA6CC;
                if (Recomp.TakePendingResume(0x020DA6D2)) goto Resume_0x020DA6D2;
                if (Recomp.TakePendingResume(0x020DA6DC)) goto Resume_0x020DA6DC;
                if (Recomp.TakePendingResume(0x020DA6E2)) goto Resume_0x020DA6E2;
                if (Recomp.TakePendingResume(0x020DA6E8)) goto Resume_0x020DA6E8;
                if (Recomp.TakePendingResume(0x020DA6EC)) goto Resume_0x020DA6EC;
                if (Recomp.TakePendingResume(0x020DA6F4)) goto Resume_0x020DA6F4;
                if (Recomp.TakePendingResume(0x020DA700)) goto Resume_0x020DA700;
                if (Recomp.TakePendingResume(0x020DA714)) goto Resume_0x020DA714;
                if (Recomp.TakePendingResume(0x020DA716)) goto Resume_0x020DA716;
                if (Recomp.TakePendingResume(0x020DA71A)) goto Resume_0x020DA71A;
                if (Recomp.TakePendingResume(0x020DA720)) goto Resume_0x020DA720;
                if (Recomp.TakePendingResume(0x020DA730)) goto Resume_0x020DA730;
                if (Recomp.TakePendingResume(0x020DA75C)) goto Resume_0x020DA75C;
                if (Recomp.TakePendingResume(0x020DA760)) goto Resume_0x020DA760;
                if (Recomp.TakePendingResume(0x020DA764)) goto Resume_0x020DA764;
                if (Recomp.TakePendingResume(0x020DA77E)) goto Resume_0x020DA77E;
                if (Recomp.TakePendingResume(0x020DA78A)) goto Resume_0x020DA78A;
                if (Recomp.TakePendingResume(0x020DA79E)) goto Resume_0x020DA79E;
                if (Recomp.TakePendingResume(0x020DA7A0)) goto Resume_0x020DA7A0;
                if (Recomp.TakePendingResume(0x020DA7A6)) goto Resume_0x020DA7A6;
                if (Recomp.TakePendingResume(0x020DA7E4)) goto Resume_0x020DA7E4;
                if (Recomp.TakePendingResume(0x020DA7F4)) goto Resume_0x020DA7F4;
                if (Recomp.TakePendingResume(0x020DA82C)) goto Resume_0x020DA82C;
                if (Recomp.TakePendingResume(0x020DA836)) goto Resume_0x020DA836;
                if (Recomp.TakePendingResume(0x020DA83C)) goto Resume_0x020DA83C;
                if (Recomp.TakePendingResume(0x020DA84E)) goto Resume_0x020DA84E;
                if (Recomp.TakePendingResume(0x020DA89A)) goto Resume_0x020DA89A;
                if (Recomp.TakePendingResume(0x020DA8AA)) goto Resume_0x020DA8AA;
                if (Recomp.TakePendingResume(0x020DA8E2)) goto Resume_0x020DA8E2;
                if (Recomp.TakePendingResume(0x020DA8EC)) goto Resume_0x020DA8EC;
                if (Recomp.TakePendingResume(0x020DA8FC)) goto Resume_0x020DA8FC;
                if (Recomp.TakePendingResume(0x020DA904)) goto Resume_0x020DA904;
                if (Recomp.TakePendingResume(0x020DA90A)) goto Resume_0x020DA90A;
                if (Recomp.TakePendingResume(0x020DA90C)) goto Resume_0x020DA90C;
                if (Recomp.TakePendingResume(0x020DA910)) goto Resume_0x020DA910;
                if (Recomp.TakePendingResume(0x020DA926)) goto Resume_0x020DA926;
                if (Recomp.TakePendingResume(0x020DA934)) goto Resume_0x020DA934;
                if (Recomp.TakePendingResume(0x020DA93C)) goto Resume_0x020DA93C;
                if (Recomp.TakePendingResume(0x020DA942)) goto Resume_0x020DA942;
                if (Recomp.TakePendingResume(0x020DA94C)) goto Resume_0x020DA94C;
                if (Recomp.TakePendingResume(0x020DA952)) goto Resume_0x020DA952;
                if (Recomp.TakePendingResume(0x020DA954)) goto Resume_0x020DA954;
                if (Recomp.TakePendingResume(0x020DA958)) goto Resume_0x020DA958;
                if (Recomp.TakePendingResume(0x020DA964)) goto Resume_0x020DA964;
                if (Recomp.TakePendingResume(0x020DA96A)) goto Resume_0x020DA96A;
                if (Recomp.TakePendingResume(0x020DA978)) goto Resume_0x020DA978;
                if (Recomp.TakePendingResume(0x020DA99C)) goto Resume_0x020DA99C;
                if (Recomp.TakePendingResume(0x020DA9D4)) goto Resume_0x020DA9D4;
                if (Recomp.TakePendingResume(0x020DA9E4)) goto Resume_0x020DA9E4;
                if (Recomp.TakePendingResume(0x020DAA16)) goto Resume_0x020DAA16;
                if (Recomp.TakePendingResume(0x020DAA20)) goto Resume_0x020DAA20;
                if (Recomp.TakePendingResume(0x020DAA22)) goto Resume_0x020DAA22;
                if (Recomp.TakePendingResume(0x020DAA2C)) goto Resume_0x020DAA2C;
                if (Recomp.TakePendingResume(0x020DAA30)) goto Resume_0x020DAA30;
                if (Recomp.TakePendingResume(0x020DAA4A)) goto Resume_0x020DAA4A;
                if (Recomp.TakePendingResume(0x020DAA56)) goto Resume_0x020DAA56;
                if (Recomp.TakePendingResume(0x020DAA66)) goto Resume_0x020DAA66;
                if (Recomp.TakePendingResume(0x020DAAB2)) goto Resume_0x020DAAB2;
                if (Recomp.TakePendingResume(0x020DAAC2)) goto Resume_0x020DAAC2;
                if (Recomp.TakePendingResume(0x020DAB00)) goto Resume_0x020DAB00;
                if (Recomp.TakePendingResume(0x020DAB10)) goto Resume_0x020DAB10;
                if (Recomp.TakePendingResume(0x020DAB18)) goto Resume_0x020DAB18;
                if (Recomp.TakePendingResume(0x020DAB1C)) goto Resume_0x020DAB1C;
                if (Recomp.TakePendingResume(0x020DAB1E)) goto Resume_0x020DAB1E;
                if (Recomp.TakePendingResume(0x020DAB20)) goto Resume_0x020DAB20;
                if (Recomp.TakePendingResume(0x020DAB2E)) goto Resume_0x020DAB2E;
                if (Recomp.TakePendingResume(0x020DAB30)) goto Resume_0x020DAB30;
            }

            // Charges the fetch of the first instructions. NoteBlock and the event check run
            // before the prologue, so scheduled events run first once Scheduler.Cycles has reached
            // NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA600, 0x2, true) + CPUTiming.FetchCycles(0x020DA620, 0x4, true);
            Recomp.NoteBlock(ctx, 0x020DA61C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA61C);
            // Pushes R4, R5, R6, R7 and the return address as five words just below the current
            // stack pointer, lowest register at the lowest address. The epilogue pops the same
            // layout from the same place.
            uint bx_ptr = ctx.R13;
            uint n_bx_ptr = bx_ptr - 0x14;
            Memory.Write32(n_bx_ptr, ctx.R4);
            Memory.Write32(n_bx_ptr + 0x4, ctx.R5);
            Memory.Write32(n_bx_ptr + 0x8, ctx.R6);
            Memory.Write32(n_bx_ptr + 0xC, ctx.R7);
            Memory.Write32(n_bx_ptr + 0x10, ctx.R14);
            // The five stores are charged as one sequential burst by taking back the saving that
            // CPUTiming reports for five words at that address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(n_bx_ptr, 5, true);

            // Frame layout from the new R13 after the 0x14-byte register area and 0x104 bytes of
            // locals. +0x0 and +0x4 are the stack argument slots for calls with more than four
            // arguments. +0x8 keeps the incoming R0. +140 holds halfword pairs. +164 and +212 are
            // the areas given to FUN_020339D8. +188, +200, +236 and +248 receive twelve-byte
            // copies.
            ctx.R13 = bx_ptr - 0x14;
            ctx.R13 -= 0x104;
            // The incoming R0 is kept for the final pass, where it is multiplied by 4 to index the
            // word table at 0x020F9D98.
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            // Adding zero reproduces a flag-setting register move: N and Z follow the value, and C
            // and V always come out false. The same pattern appears before many calls below. Here
            // it copies the incoming R1 into R5. On the long path R5 keeps this pointer for every
            // distance test.
            uint opCpsrN = ctx.R1;
            uint opCpsrRhs = 0;
            uint opCpsrR = opCpsrN + opCpsrRhs;
            ctx.N = (int) opCpsrR < 0; ctx.Z = opCpsrR == 0; ctx.C = opCpsrR < opCpsrN; ctx.V = (int) ((opCpsrN ^ opCpsrR) & (opCpsrRhs ^ opCpsrR)) < 0;
            ctx.R5 = opCpsrR;
            // Each direct call sets R14 to the return address with bit 0 set for Thumb state and
            // brackets the callee with Push/PopActiveCall. If an unwind is in progress afterwards
            // and TryResumeAt does not accept this return point, the method returns at once and
            // leaves the unwind to its callers.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020620FC, true);
            ctx.R14 = 0x020DA629;
            Recomp.PushActiveCall(0x020DA628);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA628)) return;
            Resume_0x020DA628:;
            // FUN_020620FC runs with the registers as they stand, and FUN_0207654C follows it
            // directly. Only the R0 returned by FUN_0207654C is used afterwards.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA620, 0x2, true) + CPUTiming.JumpCycles(0x0207654C, true);
            ctx.R14 = 0x020DA62D;
            Recomp.PushActiveCall(0x020DA62C);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA62C)) return;
            Resume_0x020DA62C:;
            // The 32-bit result is split into halfwords: the low half goes to +140+0x8 and the
            // high half to +0xA, and both are then copied to +0x14 and +0x16. Example: 0x00030005
            // stores 5 and 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA620, 0xA, true) + CPUTiming.FetchCycles(0x020DA640, 0x2, true);
            ctx.R1 = ctx.R13 + 140;
            Memory.Write16(ctx.R1 + 0x8, (ushort) ctx.R0);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16(ctx.R1 + 0xA, (ushort) ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x8);
            Memory.Write16(ctx.R1 + 0x14, (ushort) ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1 + 0xA);
            Memory.Write16(ctx.R1 + 0x16, (ushort) ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA980);
            // The byte at 0x0227E238+4 chooses the path. A nonzero byte goes to the long path at
            // Resume_0x020DA6EC; a zero byte moves on to test the upper halfword.
            ctx.R0 = 0x0227E238;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x4);
            uint tstR = ctx.R0;
            ctx.Z = tstR == 0;
            // A taken branch adds JumpCycles before its goto, so the branch and the fall-through
            // are charged differently. Every conditional jump below does the same.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA6EC, true);
                goto Resume_0x020DA6EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA640, 0x3, true);
            // The upper half of the earlier result, copied to +0x16, must also be zero for the
            // short path. Any nonzero value takes the long path instead.
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x16);
            uint tstR1 = ctx.R0;
            ctx.Z = tstR1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA6EC, true);
                goto Resume_0x020DA6EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA640, 0x4, true);
            // Short path. R4 points at the frame area at +212. That address goes to FUN_020339D8,
            // then as the second argument to FUN_0202E420, then to the polling calls, and finally
            // to FUN_02023118 before the method returns.
            ctx.R4 = ctx.R13 + 212;
            uint opCpsrN2 = ctx.R4;
            uint opCpsrRhs2 = 0;
            uint opCpsrR2 = opCpsrN2 + opCpsrRhs2;
            ctx.N = (int) opCpsrR2 < 0; ctx.Z = opCpsrR2 == 0; ctx.C = opCpsrR2 < opCpsrN2; ctx.V = (int) ((opCpsrN2 ^ opCpsrR2) & (opCpsrRhs2 ^ opCpsrR2)) < 0;
            ctx.R0 = opCpsrR2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8, true);
            ctx.R14 = 0x020DA653;
            Recomp.PushActiveCall(0x020DA652);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA652)) return;
            Resume_0x020DA652:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA640, 0x6, true) + CPUTiming.ReadWordCycles(0x020DA984);
            // FUN_0202E420 receives the constant 0x021137AB in R0, the +212 area in R1, and zero
            // in R2 and R3. The zero move into R3 sets the flags, so Z ends true.
            ctx.R0 = 0x021137AB;
            uint opCpsrN3 = ctx.R4;
            uint opCpsrRhs3 = 0;
            uint opCpsrR3 = opCpsrN3 + opCpsrRhs3;
            ctx.C = opCpsrR3 < opCpsrN3; ctx.V = (int) ((opCpsrN3 ^ opCpsrR3) & (opCpsrRhs3 ^ opCpsrR3)) < 0;
            ctx.R1 = opCpsrR3;
            ctx.R2 = 0;
            uint movR = 0;
            ctx.N = (int) movR < 0; ctx.Z = movR == 0;
            ctx.R3 = movR;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420, true);
            ctx.R14 = 0x020DA65F;
            Recomp.PushActiveCall(0x020DA65E);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA65E)) return;
            Resume_0x020DA65E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA640, 0x1, true) + CPUTiming.FetchCycles(0x020DA660, 0x8, true);
            // R5 now holds the pointer returned by FUN_0202E420 and no longer the incoming R1, for
            // the rest of this path. Bit 0x20 is ORed into its halfword at +0xA before
            // FUN_020339F4 runs with R1 = 0.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R5 + 0xA);
            ctx.R0 = 0x20;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5 + 0xA, (ushort) ctx.R0);
            uint opCpsrN4 = ctx.R4;
            uint opCpsrRhs4 = 0;
            uint opCpsrR4 = opCpsrN4 + opCpsrRhs4;
            ctx.C = opCpsrR4 < opCpsrN4; ctx.V = (int) ((opCpsrN4 ^ opCpsrR4) & (opCpsrRhs4 ^ opCpsrR4)) < 0;
            ctx.R0 = opCpsrR4;
            uint movR2 = 0;
            ctx.N = (int) movR2 < 0; ctx.Z = movR2 == 0;
            ctx.R1 = movR2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = 0x020DA671;
            Recomp.PushActiveCall(0x020DA670);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA670)) return;
            Resume_0x020DA670:;
            // The jump enters the polling loop past its FUN_020249A8 call, so FUN_020623F4 is
            // tested once before FUN_020249A8 is ever called.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA660, 0x1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA676, true);
            goto Resume_0x020DA676;
            // Loop back-edge target. NoteBlock and the event check run on each trip, so scheduled
            // events can fire while the loop waits.
            Resume_0x020DA672:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA660, 0x2, true);
            Recomp.NoteBlock(ctx, 0x020DA672);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA672);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020DA677;
            Recomp.PushActiveCall(0x020DA676);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA676)) return;
            Resume_0x020DA676:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA660, 0x3, true);
            uint opCpsrN5 = ctx.R4;
            uint opCpsrRhs5 = 0;
            uint opCpsrR5 = opCpsrN5 + opCpsrRhs5;
            ctx.N = (int) opCpsrR5 < 0; ctx.Z = opCpsrR5 == 0; ctx.C = opCpsrR5 < opCpsrN5; ctx.V = (int) ((opCpsrN5 ^ opCpsrR5) & (opCpsrRhs5 ^ opCpsrR5)) < 0;
            ctx.R0 = opCpsrR5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020623F4, true);
            ctx.R14 = 0x020DA67D;
            Recomp.PushActiveCall(0x020DA67C);
            Funcs.FUN_020623F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA67C)) return;
            Resume_0x020DA67C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA660, 0x2, true);
            uint opCpsrN6 = ctx.R0;
            uint opCpsrRhs6 = 0;
            uint opCpsrR6 = opCpsrN6 - opCpsrRhs6;
            ctx.N = (int) opCpsrR6 < 0; ctx.Z = opCpsrR6 == 0; ctx.C = opCpsrN6 >= opCpsrRhs6; ctx.V = (int) ((opCpsrN6 ^ opCpsrRhs6) & (opCpsrN6 ^ opCpsrR6)) < 0;
            // While FUN_020623F4 returns 0, control goes back to call FUN_020249A8 and test again.
            // Any nonzero result ends the wait.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA672, true);
                goto Resume_0x020DA672;
            }
            // FUN_0202F5DC receives the R5 pointer, 1 and 1. R7 is set to 1 and kept, because it
            // supplies the shifted constants below: 1 << 19 is 0x80000 and 1 << 12 is 0x1000.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA680, 0x6, true);
            uint opCpsrN7 = ctx.R5;
            uint opCpsrRhs7 = 0;
            uint opCpsrR7 = opCpsrN7 + opCpsrRhs7;
            ctx.C = opCpsrR7 < opCpsrN7; ctx.V = (int) ((opCpsrN7 ^ opCpsrR7) & (opCpsrRhs7 ^ opCpsrR7)) < 0;
            ctx.R0 = opCpsrR7;
            ctx.R1 = 1;
            ctx.R2 = 1;
            uint movR3 = 1;
            ctx.N = (int) movR3 < 0; ctx.Z = movR3 == 0;
            ctx.R7 = movR3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5DC, true);
            ctx.R14 = 0x020DA68D;
            Recomp.PushActiveCall(0x020DA68C);
            Funcs.FUN_0202F5DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA68C)) return;
            Resume_0x020DA68C:;
            // R6 keeps the pointer from FUN_0202F5DC for the later FUN_0202F6B4 call, and R4 = R6
            // + 4. 0x16 << 4 is 0x160, so the two words land at R4 + 0x184 and R4 + 0x188, set to
            // 0x80000 and 0x60000 (6 << 16).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA680, 0xA, true) + CPUTiming.FetchCycles(0x020DA6A0, 0xA, true);
            ctx.R6 = ctx.R0;
            ctx.R0 = 0x16;
            ctx.R4 = ctx.R6 + 0x4;
            ctx.R0 = ctx.R0 << 0x4;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R7 << 19;
            Memory.Write32(ctx.R1 + 0x24, ctx.R0);
            ctx.R0 = 0x6;
            ctx.R0 = ctx.R0 << 0x10;
            Memory.Write32(ctx.R1 + 0x28, ctx.R0);
            // Zero goes into both stack argument slots at +0x0 and +0x4 before FUN_020302FC. Its
            // register arguments are R4 + 0x18, 0, 0 and 0x1000.
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = ctx.R4;
            uint opCpsrN8 = ctx.R0;
            uint opCpsrRhs8 = 0x18;
            uint opCpsrR8 = opCpsrN8 + opCpsrRhs8;
            ctx.V = (int) ((opCpsrN8 ^ opCpsrR8) & (opCpsrRhs8 ^ opCpsrR8)) < 0;
            ctx.R0 = opCpsrR8;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint lslR = ctx.R7 << 12;
            // The shift by 12 sets flags the ARM way: C takes bit 20 of R7, the last bit shifted
            // out. For R7 = 1 that bit is 0 and the result is 0x1000.
            ctx.N = (int) lslR < 0; ctx.Z = lslR == 0; ctx.C = (ctx.R7 & 0x100000) != 0;
            ctx.R3 = lslR;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
            ctx.R14 = 0x020DA6B5;
            Recomp.PushActiveCall(0x020DA6B4);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6B4)) return;
            Resume_0x020DA6B4:;
            // FUN_020CCAA0 receives R0 = 0x30, R1 = R2 = 0, R3 = 0x10 and a zero in the stack slot
            // at +0x0. The long path makes the same call with 0x30, and a later one with 0x31.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6A0, 0x6, true) + CPUTiming.FetchCycles(0x020DA6C0, 0x2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            ctx.R0 = 0x30;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint movR4 = 0x10;
            ctx.N = (int) movR4 < 0; ctx.Z = movR4 == 0;
            ctx.R3 = movR4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020DA6C5;
            Recomp.PushActiveCall(0x020DA6C4);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6C4)) return;
            Resume_0x020DA6C4:;
            // R4 becomes R4 + 0x18, the same address that was passed to FUN_020302FC. The loop
            // that follows polls FUN_0203356C on it and calls FUN_020249A8 between tries while the
            // result is 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x2, true);
            ctx.R4 = ctx.R4 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA6CC, true);
            goto Resume_0x020DA6CC;
            Resume_0x020DA6C8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x2, true);
            Recomp.NoteBlock(ctx, 0x020DA6C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA6C8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020DA6CD;
            Recomp.PushActiveCall(0x020DA6CC);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6CC)) return;
            Resume_0x020DA6CC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x3, true);
            uint opCpsrN9 = ctx.R4;
            uint opCpsrRhs9 = 0;
            uint opCpsrR9 = opCpsrN9 + opCpsrRhs9;
            ctx.N = (int) opCpsrR9 < 0; ctx.Z = opCpsrR9 == 0; ctx.C = opCpsrR9 < opCpsrN9; ctx.V = (int) ((opCpsrN9 ^ opCpsrR9) & (opCpsrRhs9 ^ opCpsrR9)) < 0;
            ctx.R0 = opCpsrR9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356C, true);
            ctx.R14 = 0x020DA6D3;
            Recomp.PushActiveCall(0x020DA6D2);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6D2)) return;
            Resume_0x020DA6D2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x2, true);
            uint opCpsrN10 = ctx.R0;
            uint opCpsrRhs10 = 0;
            uint opCpsrR10 = opCpsrN10 - opCpsrRhs10;
            ctx.N = (int) opCpsrR10 < 0; ctx.Z = opCpsrR10 == 0; ctx.C = opCpsrN10 >= opCpsrRhs10; ctx.V = (int) ((opCpsrN10 ^ opCpsrRhs10) & (opCpsrN10 ^ opCpsrR10)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA6C8, true);
                goto Resume_0x020DA6C8;
            }
            // Teardown of the short path, in this order: FUN_0202F6B4 on the R6 pointer,
            // FUN_0202F410 on the R5 pointer, then FUN_02023118 on the +212 area.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x3, true);
            uint opCpsrN11 = ctx.R6;
            uint opCpsrRhs11 = 0;
            uint opCpsrR11 = opCpsrN11 + opCpsrRhs11;
            ctx.N = (int) opCpsrR11 < 0; ctx.Z = opCpsrR11 == 0; ctx.C = opCpsrR11 < opCpsrN11; ctx.V = (int) ((opCpsrN11 ^ opCpsrR11) & (opCpsrRhs11 ^ opCpsrR11)) < 0;
            ctx.R0 = opCpsrR11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F6B4, true);
            ctx.R14 = 0x020DA6DD;
            Recomp.PushActiveCall(0x020DA6DC);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6DC)) return;
            Resume_0x020DA6DC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6C0, 0x2, true) + CPUTiming.FetchCycles(0x020DA6E0, 0x1, true);
            uint opCpsrN12 = ctx.R5;
            uint opCpsrRhs12 = 0;
            uint opCpsrR12 = opCpsrN12 + opCpsrRhs12;
            ctx.N = (int) opCpsrR12 < 0; ctx.Z = opCpsrR12 == 0; ctx.C = opCpsrR12 < opCpsrN12; ctx.V = (int) ((opCpsrN12 ^ opCpsrR12) & (opCpsrRhs12 ^ opCpsrR12)) < 0;
            ctx.R0 = opCpsrR12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410, true);
            ctx.R14 = 0x020DA6E3;
            Recomp.PushActiveCall(0x020DA6E2);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6E2)) return;
            Resume_0x020DA6E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6E0, 0x3, true);
            ctx.R0 = ctx.R13 + 212;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, true);
            ctx.R14 = 0x020DA6E9;
            Recomp.PushActiveCall(0x020DA6E8);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6E8)) return;
            Resume_0x020DA6E8:;
            // The short path sets R0 to 0 with flags and jumps straight to the shared epilogue at
            // Resume_0x020DAB30, skipping every pass of the long path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6E0, 0x2, true);
            uint movR5 = 0;
            ctx.N = (int) movR5 < 0; ctx.Z = movR5 == 0;
            ctx.R0 = movR5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB30, true);
            goto Resume_0x020DAB30;
            Resume_0x020DA6EC:;
            // Long path. The same setup sequence runs on the frame area at +164 instead of +212.
            // R5 must keep the incoming R1 pointer here, so the result of FUN_0202E420 is parked
            // in the frame at +0x2C instead of a register.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6E0, 0x4, true);
            ctx.R4 = ctx.R13 + 164;
            uint opCpsrN13 = ctx.R4;
            uint opCpsrRhs13 = 0;
            uint opCpsrR13 = opCpsrN13 + opCpsrRhs13;
            ctx.N = (int) opCpsrR13 < 0; ctx.Z = opCpsrR13 == 0; ctx.C = opCpsrR13 < opCpsrN13; ctx.V = (int) ((opCpsrN13 ^ opCpsrR13) & (opCpsrRhs13 ^ opCpsrR13)) < 0;
            ctx.R0 = opCpsrR13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8, true);
            ctx.R14 = 0x020DA6F5;
            Recomp.PushActiveCall(0x020DA6F4);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA6F4)) return;
            Resume_0x020DA6F4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA6E0, 0x6, true) + CPUTiming.ReadWordCycles(0x020DA984);
            ctx.R0 = 0x021137AB;
            uint opCpsrN14 = ctx.R4;
            uint opCpsrRhs14 = 0;
            uint opCpsrR14 = opCpsrN14 + opCpsrRhs14;
            ctx.C = opCpsrR14 < opCpsrN14; ctx.V = (int) ((opCpsrN14 ^ opCpsrR14) & (opCpsrRhs14 ^ opCpsrR14)) < 0;
            ctx.R1 = opCpsrR14;
            ctx.R2 = 0;
            uint movR6 = 0;
            ctx.N = (int) movR6 < 0; ctx.Z = movR6 == 0;
            ctx.R3 = movR6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420, true);
            ctx.R14 = 0x020DA701;
            Recomp.PushActiveCall(0x020DA700);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA700)) return;
            Resume_0x020DA700:;
            // Bit 0x20 is ORed into the halfword at +0xA of the pointer at +0x2C; this is the same
            // update the short path makes through R5. The pointer is stored and reloaded because
            // R0 is needed for the constant in between.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA700, 0xA, true);
            ctx.R1 = Loads.Halfword(ctx.R0 + 0xA);
            Memory.Write32(ctx.R13 + 0x2C, ctx.R0);
            ctx.R0 = 0x20;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x2C);
            Memory.Write16(ctx.R0 + 0xA, (ushort) ctx.R1);
            uint opCpsrN15 = ctx.R4;
            uint opCpsrRhs15 = 0;
            uint opCpsrR15 = opCpsrN15 + opCpsrRhs15;
            ctx.C = opCpsrR15 < opCpsrN15; ctx.V = (int) ((opCpsrN15 ^ opCpsrR15) & (opCpsrRhs15 ^ opCpsrR15)) < 0;
            ctx.R0 = opCpsrR15;
            uint movR7 = 0;
            ctx.N = (int) movR7 < 0; ctx.Z = movR7 == 0;
            ctx.R1 = movR7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = 0x020DA715;
            Recomp.PushActiveCall(0x020DA714);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA714)) return;
            Resume_0x020DA714:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA700, 0x1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA71A, true);
            goto Resume_0x020DA71A;
            Resume_0x020DA716:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA700, 0x2, true);
            Recomp.NoteBlock(ctx, 0x020DA716);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA716);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020DA71B;
            Recomp.PushActiveCall(0x020DA71A);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA71A)) return;
            Resume_0x020DA71A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA700, 0x3, true);
            uint opCpsrN16 = ctx.R4;
            uint opCpsrRhs16 = 0;
            uint opCpsrR16 = opCpsrN16 + opCpsrRhs16;
            ctx.N = (int) opCpsrR16 < 0; ctx.Z = opCpsrR16 == 0; ctx.C = opCpsrR16 < opCpsrN16; ctx.V = (int) ((opCpsrN16 ^ opCpsrR16) & (opCpsrRhs16 ^ opCpsrR16)) < 0;
            ctx.R0 = opCpsrR16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020623F4, true);
            ctx.R14 = 0x020DA721;
            Recomp.PushActiveCall(0x020DA720);
            Funcs.FUN_020623F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA720)) return;
            Resume_0x020DA720:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA720, 0x2, true);
            uint opCpsrN17 = ctx.R0;
            uint opCpsrRhs17 = 0;
            uint opCpsrR17 = opCpsrN17 - opCpsrRhs17;
            ctx.N = (int) opCpsrR17 < 0; ctx.Z = opCpsrR17 == 0; ctx.C = opCpsrN17 >= opCpsrRhs17; ctx.V = (int) ((opCpsrN17 ^ opCpsrRhs17) & (opCpsrN17 ^ opCpsrR17)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA716, true);
                goto Resume_0x020DA716;
            }
            // After the wait, FUN_0202F5DC runs on the saved pointer with 1 and 1. Its result is
            // kept at +0x30, and result + 4 at +0x34. The +0x34 value is reloaded now for
            // FUN_020302FC and again for each FUN_0203356C poll in the outer loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA720, 0x6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x2C);
            ctx.R1 = 1;
            ctx.R2 = 1;
            uint movR8 = 1;
            ctx.N = (int) movR8 < 0; ctx.Z = movR8 == 0;
            ctx.R4 = movR8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5DC, true);
            ctx.R14 = 0x020DA731;
            Recomp.PushActiveCall(0x020DA730);
            Funcs.FUN_0202F5DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA730)) return;
            Resume_0x020DA730:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA720, 0x8, true) + CPUTiming.FetchCycles(0x020DA740, 0xE, true);
            ctx.R1 = 0x16;
            Memory.Write32(ctx.R13 + 0x30, ctx.R0);
            ctx.R0 = ctx.R0 + 0x4;
            ctx.R1 = ctx.R1 << 0x4;
            Memory.Write32(ctx.R13 + 0x34, ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R4 << 19;
            Memory.Write32(ctx.R1 + 0x24, ctx.R0);
            ctx.R0 = 0x6;
            ctx.R0 = ctx.R0 << 0x10;
            Memory.Write32(ctx.R1 + 0x28, ctx.R0);
            // +0x38 is cleared here so that, when no buffer is requested below, the release check
            // after the outer loop reads 0 and skips FUN_02026CE8.
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            Memory.Write32(ctx.R13 + 0x38, ctx.R0);
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x34);
            ctx.R1 = 0x0;
            uint opCpsrN18 = ctx.R0;
            uint opCpsrRhs18 = 0x18;
            uint opCpsrR18 = opCpsrN18 + opCpsrRhs18;
            ctx.V = (int) ((opCpsrN18 ^ opCpsrR18) & (opCpsrRhs18 ^ opCpsrR18)) < 0;
            ctx.R0 = opCpsrR18;
            ctx.R2 = 0;
            uint lslR2 = ctx.R4 << 12;
            ctx.N = (int) lslR2 < 0; ctx.Z = lslR2 == 0; ctx.C = (ctx.R4 & 0x100000) != 0;
            ctx.R3 = lslR2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FC, true);
            ctx.R14 = 0x020DA75D;
            Recomp.PushActiveCall(0x020DA75C);
            Funcs.FUN_020302FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA75C)) return;
            Resume_0x020DA75C:;
            // A second FUN_020620FC/FUN_0207654C pair. Its result is split the same way into
            // +140+0x4 (low) and +0x6 (high) and copied to +0xC and +0xE. R7 takes the high half
            // and serves as the slot count for the buffer used by the list filter.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA740, 0x2, true) + CPUTiming.JumpCycles(0x020620FC, true);
            ctx.R14 = 0x020DA761;
            Recomp.PushActiveCall(0x020DA760);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA760)) return;
            Resume_0x020DA760:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA760, 0x2, true) + CPUTiming.JumpCycles(0x0207654C, true);
            ctx.R14 = 0x020DA765;
            Recomp.PushActiveCall(0x020DA764);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA764)) return;
            Resume_0x020DA764:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA760, 0xA, true);
            ctx.R4 = ctx.R13 + 140;
            Memory.Write16(ctx.R4 + 0x4, (ushort) ctx.R0);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16(ctx.R4 + 0x6, (ushort) ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x4);
            Memory.Write16(ctx.R4 + 0xC, (ushort) ctx.R0);
            ctx.R7 = Loads.Halfword(ctx.R4 + 0x6);
            Memory.Write16(ctx.R4 + 0xE, (ushort) ctx.R7);
            uint opCpsrN19 = ctx.R7;
            uint opCpsrRhs19 = 0;
            uint opCpsrR19 = opCpsrN19 - opCpsrRhs19;
            ctx.Z = opCpsrR19 == 0; ctx.C = opCpsrN19 >= opCpsrRhs19; ctx.V = (int) ((opCpsrN19 ^ opCpsrRhs19) & (opCpsrN19 ^ opCpsrR19)) < 0;
            // A zero count skips the buffer entirely. +0x38 stays 0 and R7 stays 0, and a zero R7
            // also makes every pass skip the linked-list walk.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA78A, true);
                goto Resume_0x020DA78A;
            }
            // FUN_02026998 is asked for R7 * 4 bytes, one four-byte slot per entry. Example: R7 =
            // 6 requests 24 bytes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA760, 0x3, true);
            uint lslR3 = ctx.R7 << 2;
            ctx.N = (int) lslR3 < 0; ctx.Z = lslR3 == 0; ctx.C = (ctx.R7 & 0x40000000) != 0;
            ctx.R0 = lslR3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020DA77F;
            Recomp.PushActiveCall(0x020DA77E);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA77E)) return;
            Resume_0x020DA77E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA760, 0x1, true) + CPUTiming.FetchCycles(0x020DA780, 0x5, true);
            // The pointer returned by FUN_02026998 is kept at +0x38. FUN_02076588 then receives
            // the low half, this pointer and R7. The list filter reads the buffer again on every
            // pass, and the release check uses it after the loop.
            Memory.Write32(ctx.R13 + 0x38, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0xC);
            ctx.R1 = Loads.Word(ctx.R13 + 0x38);
            uint opCpsrN20 = ctx.R7;
            uint opCpsrRhs20 = 0;
            uint opCpsrR20 = opCpsrN20 + opCpsrRhs20;
            ctx.N = (int) opCpsrR20 < 0; ctx.Z = opCpsrR20 == 0; ctx.C = opCpsrR20 < opCpsrN20; ctx.V = (int) ((opCpsrN20 ^ opCpsrR20) & (opCpsrRhs20 ^ opCpsrR20)) < 0;
            ctx.R2 = opCpsrR20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076588, true);
            ctx.R14 = 0x020DA78B;
            Recomp.PushActiveCall(0x020DA78A);
            Funcs.FUN_02076588(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA78A)) return;
            Resume_0x020DA78A:;
            // Outer loop setup. +0x3C is the distance limit and starts at 0. R6 counts the table
            // entries and nodes acted on across all passes and becomes the return value.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA780, 0xA, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0x3C, ctx.R0);
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            ctx.R0 = 0x30;
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R3 = 0x10;
            uint movR9 = 0;
            ctx.N = (int) movR9 < 0; ctx.Z = movR9 == 0;
            ctx.R6 = movR9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020DA79F;
            Recomp.PushActiveCall(0x020DA79E);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA79E)) return;
            Resume_0x020DA79E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA780, 0x1, true);
            // The loop is entered at its bottom test, so the first pass runs only after
            // FUN_0203356C has returned 0 for the address at +0x34 plus 0x18.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA934, true);
            goto Resume_0x020DA934;
            // Start of one pass. The flag at +0x40 is cleared here and set to 1 whenever an entry
            // or node is acted on in this pass; it decides below whether FUN_020CCAA0 is called
            // with 0x31.
            Resume_0x020DA7A0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA7A0, 0x3, true);
            Recomp.NoteBlock(ctx, 0x020DA7A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA7A0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0x40, ctx.R0);
            ctx.R4 = 0;
            // Table scan for R4 = 0 to 15, twelve bytes per entry from 0x0227E238. Example: R4 = 3
            // gives byte offset 36, so the halfword tested is at 0x0227E238 + 36 + 0x28. The
            // offset is saved at +0x28 for the FUN_020DA358 argument.
            Resume_0x020DA7A6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA7A0, 0x8, true);
            Recomp.NoteBlock(ctx, 0x020DA7A6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA7A6);
            ctx.R0 = 0xC;
            uint mulR = ctx.R4 * ctx.R0;
            ctx.R0 = mulR;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA980);
            ctx.R1 = 0x0227E238;
            Memory.Write32(ctx.R13 + 0x28, ctx.R0);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x28);
            uint cmpR = ctx.R0 - 1;
            ctx.Z = cmpR == 0;
            // An entry is considered only when its halfword at +0x28 equals 1 and its word at
            // +0x2C is nonzero. Either failure goes to the loop step at Resume_0x020DA83C.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA83C, true);
                goto Resume_0x020DA83C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA7A0, 0x3, true);
            ctx.R0 = Loads.Word(ctx.R1 + 0x2C);
            uint tstR2 = ctx.R0;
            ctx.Z = tstR2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA83C, true);
                goto Resume_0x020DA83C;
            }
            // The entry's word at +0x2C is a pointer, and that object's word at +0x2C points to
            // twelve bytes. Those bytes are copied to +188 (0xBC), +0xC0 and +0xC4 by a two-word
            // load/store and one more word. The first and third words are then reduced by the
            // words at R5 + 0 and R5 + 8.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DA7A0, 0x2, true) + CPUTiming.FetchCycles(0x020DA7C0, 0x10, true) + CPUTiming.FetchCycles(0x020DA7E0, 0x2, true);
            ctx.R2 = Loads.Word(ctx.R0 + 0x2C);
            ctx.R3 = ctx.R13 + 188;
            uint ldm_base = ctx.R2;
            uint ldm_addr = ldm_base;
            ctx.R0 = Memory.Read32(ldm_addr);
            ctx.R1 = Memory.Read32(ldm_addr + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr, 2, false);
            ctx.R2 = ldm_base + 0x8;
            uint stm_base = ctx.R3;
            uint stm_addr = stm_base;
            Memory.Write32(stm_addr, ctx.R0);
            Memory.Write32(stm_addr + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stm_addr, 2, true);
            ctx.R3 = stm_base + 0x8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            // The third-word difference is stored with its sign extension at +0x48/+0x4C, forming
            // a signed 64-bit value. The first-word difference is formed the same way in R0:R1.
            ctx.R1 = Loads.Word(ctx.R13 + 0xC4);
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R13 + 0x48, ctx.R0);
            // The arithmetic shift by 31 copies the sign bit into every bit. Example: a difference
            // of -5 gives a high word of 0xFFFFFFFF, and a difference of 7 gives 0.
            ctx.R0 = (uint) ((int) ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 0x4C, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xBC);
            ctx.R0 = Loads.Word(ctx.R5 + 0x0);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint) ((int) ctx.R0 >> 31);
            // FUN_020185C8 receives the same signed 64-bit value in both R0:R1 and R2:R3, and its
            // 64-bit result comes back in R0:R1. The result is saved at +0x50/+0x20 before the
            // second difference goes through the same call.
            ctx.R2 = ctx.R0;
            uint opCpsrN21 = ctx.R1;
            uint opCpsrRhs21 = 0x0;
            uint opCpsrR21 = opCpsrN21 + opCpsrRhs21;
            ctx.N = (int) opCpsrR21 < 0; ctx.Z = opCpsrR21 == 0; ctx.C = opCpsrR21 < opCpsrN21; ctx.V = (int) ((opCpsrN21 ^ opCpsrR21) & (opCpsrRhs21 ^ opCpsrR21)) < 0;
            ctx.R3 = opCpsrR21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA7E5;
            Recomp.PushActiveCall(0x020DA7E4);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA7E4)) return;
            Resume_0x020DA7E4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA7E0, 0x8, true);
            Memory.Write32(ctx.R13 + 0x50, ctx.R0);
            Memory.Write32(ctx.R13 + 0x20, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x48);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4C);
            ctx.R2 = ctx.R0;
            uint opCpsrN22 = ctx.R1;
            uint opCpsrRhs22 = 0x0;
            uint opCpsrR22 = opCpsrN22 + opCpsrRhs22;
            ctx.N = (int) opCpsrR22 < 0; ctx.Z = opCpsrR22 == 0; ctx.C = opCpsrR22 < opCpsrN22; ctx.V = (int) ((opCpsrN22 ^ opCpsrR22) & (opCpsrRhs22 ^ opCpsrR22)) < 0;
            ctx.R3 = opCpsrR22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA7F5;
            Recomp.PushActiveCall(0x020DA7F4);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA7F4)) return;
            Resume_0x020DA7F4:;
            // Each 64-bit result is rounded and scaled down by 12 bits. 0x800 (2 << 10) is added
            // to the low word with the carry going into the high word, and the scaled low word is
            // (low >> 12) | (high << 20). Example: 0x1800 becomes 0x2000 and then 2, while 0x17FF
            // becomes 0x1FFF and then 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA7E0, 0x6, true) + CPUTiming.FetchCycles(0x020DA800, 0x10, true) + CPUTiming.FetchCycles(0x020DA820, 0x4, true);
            Memory.Write32(ctx.R13 + 0x84, ctx.R0);
            ctx.R3 = ctx.R1;
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 0x50);
            ctx.R0 = ctx.R0 << 0xA;
            uint opCpsrN23 = ctx.R1;
            uint opCpsrRhs23 = ctx.R0;
            uint opCpsrR23 = opCpsrN23 + opCpsrRhs23;
            ctx.C = opCpsrR23 < opCpsrN23;
            ctx.R0 = opCpsrR23;
            ctx.R2 = Loads.Word(ctx.R13 + 0x20);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA988);
            ctx.R1 = 0;
            // Adding zero with carry moves only the carry into the high word. Example: a low word
            // of 0xFFFFF900 plus 0x800 wraps to 0x100 and adds 1 to the high word.
            ctx.R2 = ctx.R2 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R2 << 20;
            ctx.R0 = ctx.R0 >> 12;
            Memory.Write32(ctx.R13 + 0x20, ctx.R2);
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R2 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 0x84);
            ctx.R2 = ctx.R2 << 0xA;
            uint opCpsrN24 = ctx.R1;
            uint opCpsrRhs24 = ctx.R2;
            uint opCpsrR24 = opCpsrN24 + opCpsrRhs24;
            ctx.C = opCpsrR24 < opCpsrN24;
            ctx.R2 = opCpsrR24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA988);
            ctx.R1 = 0;
            ctx.R3 = ctx.R3 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R3 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1;
            // The two scaled values are summed and compared as signed numbers with the limit at
            // +0x3C. A sum at or above the limit (N == V) skips the entry, so only sums strictly
            // below the limit are acted on.
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = Loads.Word(ctx.R13 + 0x3C);
            uint opCpsrN25 = ctx.R1;
            uint opCpsrRhs25 = ctx.R0;
            uint opCpsrR25 = opCpsrN25 - opCpsrRhs25;
            ctx.N = (int) opCpsrR25 < 0; ctx.Z = opCpsrR25 == 0; ctx.C = opCpsrN25 >= opCpsrRhs25; ctx.V = (int) ((opCpsrN25 ^ opCpsrRhs25) & (opCpsrN25 ^ opCpsrR25)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA83C, true);
                goto Resume_0x020DA83C;
            }
            // Acting on a table entry: FUN_020DA5F0 is called straight after the compare, with no
            // registers loaded for it. FUN_020DA358 then gets 0x0227E25C plus the entry's byte
            // offset, which is the entry's address plus 0x24. After that R6 and the pass flag are
            // set.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA820, 0x2, true) + CPUTiming.JumpCycles(0x020DA5F0, true);
            ctx.R14 = 0x020DA82D;
            Recomp.PushActiveCall(0x020DA82C);
            Funcs.FUN_020DA5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA82C)) return;
            Resume_0x020DA82C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA820, 0x5, true) + CPUTiming.ReadWordCycles(0x020DA98C);
            ctx.R1 = 0x0227E25C;
            ctx.R0 = Loads.Word(ctx.R13 + 0x28);
            uint opCpsrN26 = ctx.R1;
            uint opCpsrRhs26 = ctx.R0;
            uint opCpsrR26 = opCpsrN26 + opCpsrRhs26;
            ctx.N = (int) opCpsrR26 < 0; ctx.Z = opCpsrR26 == 0; ctx.C = opCpsrR26 < opCpsrN26; ctx.V = (int) ((opCpsrN26 ^ opCpsrR26) & (opCpsrRhs26 ^ opCpsrR26)) < 0;
            ctx.R0 = opCpsrR26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA358, true);
            ctx.R14 = 0x020DA837;
            Recomp.PushActiveCall(0x020DA836);
            Funcs.FUN_020DA358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA836)) return;
            Resume_0x020DA836:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA820, 0x3, true);
            ctx.R0 = 0x1;
            ctx.R6 = ctx.R6 + 0x1;
            Memory.Write32(ctx.R13 + 0x40, ctx.R0);
            // Loop step. R4 counts up and the scan repeats while R4 < 16 as a signed compare, so
            // each pass visits exactly 16 entries. Only N and V are updated because the signed
            // less-than test reads only those.
            Resume_0x020DA83C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA820, 0x2, true) + CPUTiming.FetchCycles(0x020DA840, 0x1, true);
            ctx.R4 = ctx.R4 + 0x1;
            uint opCpsrN27 = ctx.R4;
            uint opCpsrRhs27 = 0x10;
            uint opCpsrR27 = opCpsrN27 - opCpsrRhs27;
            ctx.N = (int) opCpsrR27 < 0; ctx.V = (int) ((opCpsrN27 ^ opCpsrRhs27) & (opCpsrN27 ^ opCpsrR27)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA7A6, true);
                goto Resume_0x020DA7A6;
            }
            // The list walk runs only when the buffer count R7 is nonzero. Its head is reached
            // through two pointers: the word at 0x0227E2B8 + 0x64, then that object's word at
            // +0x14. Nodes link onward through +0xC, and a null link ends the walk.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA840, 0x2, true);
            uint tstR3 = ctx.R7;
            ctx.Z = tstR3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA910, true);
                goto Resume_0x020DA910;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA840, 0x4, true) + CPUTiming.ReadWordCycles(0x020DA990);
            ctx.R0 = 0x0227E2B8;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64);
            ctx.R4 = Loads.Word(ctx.R0 + 0x14);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90C, true);
            goto Resume_0x020DA90C;
            // Node filter; each failure goes to Resume_0x020DA90A to follow the link. Bit 1 of the
            // halfword at +0x24 must be clear; shifting left 30 and then right 31 isolates it, so
            // 0x0006 gives 1. The halfword at +0x20 must equal 0x1007.
            Resume_0x020DA84E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA840, 0x4, true);
            Recomp.NoteBlock(ctx, 0x020DA84E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA84E);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x24);
            ctx.R0 = ctx.R0 << 0x1E;
            uint lsrR = ctx.R0 >> 31;
            ctx.Z = lsrR == 0;
            ctx.R0 = lsrR;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90A, true);
                goto Resume_0x020DA90A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA840, 0x4, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x20);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA994);
            ctx.R0 = 0x1007;
            uint cmpR2 = ctx.R1 - ctx.R0;
            ctx.Z = cmpR2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90A, true);
                goto Resume_0x020DA90A;
            }
            // The halfword at +0x22 must not exceed R7 in an unsigned compare; the branch is taken
            // on higher. Example with R7 = 4: a value of 5 is skipped and 4 continues.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA840, 0x1, true) + CPUTiming.FetchCycles(0x020DA860, 0x2, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x22);
            uint opCpsrN28 = ctx.R0;
            uint opCpsrRhs28 = ctx.R7;
            uint opCpsrR28 = opCpsrN28 - opCpsrRhs28;
            ctx.Z = opCpsrR28 == 0; ctx.C = opCpsrN28 >= opCpsrRhs28;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90A, true);
                goto Resume_0x020DA90A;
            }
            // The value is a 1-based index into the four-byte buffer slots, and the halfword at
            // buffer + index * 4 - 4 must equal 3. Example: index 2 reads buffer + 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA860, 0x7, true);
            ctx.R1 = ctx.R0 << 0x2;
            ctx.R0 = Loads.Word(ctx.R13 + 0x38);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 - 0x4;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint cmpR3 = ctx.R0 - 0x3;
            ctx.Z = cmpR3 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90A, true);
                goto Resume_0x020DA90A;
            }
            // The distance test matches the one for table entries. It uses the twelve bytes
            // reached through the node's word at +0x2C, copied to +200 (0xC8) through +0xD0, with
            // intermediate values at +0x54 to +0x5C, +0x18 and +0x88.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DA860, 0x7, true) + CPUTiming.FetchCycles(0x020DA880, 0xD, true);
            ctx.R2 = Loads.Word(ctx.R4 + 0x2C);
            ctx.R3 = ctx.R13 + 200;
            uint ldm_base2 = ctx.R2;
            uint ldm_addr2 = ldm_base2;
            ctx.R0 = Memory.Read32(ldm_addr2);
            ctx.R1 = Memory.Read32(ldm_addr2 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr2, 2, false);
            ctx.R2 = ldm_base2 + 0x8;
            uint stm_base2 = ctx.R3;
            uint stm_addr2 = stm_base2;
            Memory.Write32(stm_addr2, ctx.R0);
            Memory.Write32(stm_addr2 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stm_addr2, 2, true);
            ctx.R3 = stm_base2 + 0x8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xD0);
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R13 + 0x54, ctx.R0);
            ctx.R0 = (uint) ((int) ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 0x58, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xC8);
            ctx.R0 = Loads.Word(ctx.R5 + 0x0);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint) ((int) ctx.R0 >> 31);
            ctx.R2 = ctx.R0;
            uint opCpsrN29 = ctx.R1;
            uint opCpsrRhs29 = 0x0;
            uint opCpsrR29 = opCpsrN29 + opCpsrRhs29;
            ctx.N = (int) opCpsrR29 < 0; ctx.Z = opCpsrR29 == 0; ctx.C = opCpsrR29 < opCpsrN29; ctx.V = (int) ((opCpsrN29 ^ opCpsrR29) & (opCpsrRhs29 ^ opCpsrR29)) < 0;
            ctx.R3 = opCpsrR29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA89B;
            Recomp.PushActiveCall(0x020DA89A);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA89A)) return;
            Resume_0x020DA89A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA880, 0x3, true) + CPUTiming.FetchCycles(0x020DA8A0, 0x5, true);
            Memory.Write32(ctx.R13 + 0x5C, ctx.R0);
            Memory.Write32(ctx.R13 + 0x18, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x54);
            ctx.R1 = Loads.Word(ctx.R13 + 0x58);
            ctx.R2 = ctx.R0;
            uint opCpsrN30 = ctx.R1;
            uint opCpsrRhs30 = 0x0;
            uint opCpsrR30 = opCpsrN30 + opCpsrRhs30;
            ctx.N = (int) opCpsrR30 < 0; ctx.Z = opCpsrR30 == 0; ctx.C = opCpsrR30 < opCpsrN30; ctx.V = (int) ((opCpsrN30 ^ opCpsrR30) & (opCpsrRhs30 ^ opCpsrR30)) < 0;
            ctx.R3 = opCpsrR30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA8AB;
            Recomp.PushActiveCall(0x020DA8AA);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA8AA)) return;
            Resume_0x020DA8AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA8A0, 0xB, true) + CPUTiming.FetchCycles(0x020DA8C0, 0xF, true);
            Memory.Write32(ctx.R13 + 0x88, ctx.R0);
            ctx.R3 = ctx.R1;
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 0x5C);
            ctx.R0 = ctx.R0 << 0xA;
            uint opCpsrN31 = ctx.R1;
            uint opCpsrRhs31 = ctx.R0;
            uint opCpsrR31 = opCpsrN31 + opCpsrRhs31;
            ctx.C = opCpsrR31 < opCpsrN31;
            ctx.R0 = opCpsrR31;
            ctx.R2 = Loads.Word(ctx.R13 + 0x18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA988);
            ctx.R1 = 0;
            ctx.R2 = ctx.R2 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R2 << 20;
            ctx.R0 = ctx.R0 >> 12;
            Memory.Write32(ctx.R13 + 0x18, ctx.R2);
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R2 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 0x88);
            ctx.R2 = ctx.R2 << 0xA;
            uint opCpsrN32 = ctx.R1;
            uint opCpsrRhs32 = ctx.R2;
            uint opCpsrR32 = opCpsrN32 + opCpsrRhs32;
            ctx.C = opCpsrR32 < opCpsrN32;
            ctx.R2 = opCpsrR32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA988);
            ctx.R1 = 0;
            ctx.R3 = ctx.R3 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R3 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = Loads.Word(ctx.R13 + 0x3C);
            uint opCpsrN33 = ctx.R1;
            uint opCpsrRhs33 = ctx.R0;
            uint opCpsrR33 = opCpsrN33 - opCpsrRhs33;
            ctx.N = (int) opCpsrR33 < 0; ctx.Z = opCpsrR33 == 0; ctx.C = opCpsrN33 >= opCpsrRhs33; ctx.V = (int) ((opCpsrN33 ^ opCpsrRhs33) & (opCpsrN33 ^ opCpsrR33)) < 0;
            // A node is acted on only when the sum is strictly below the same growing limit at
            // +0x3C that the table scan uses.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA90A, true);
                goto Resume_0x020DA90A;
            }
            // Acting on a node: FUN_020DA5F0 is called first, then a call through the node's own
            // function table with R0 = node and R1 = 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA8C0, 0x1, true) + CPUTiming.FetchCycles(0x020DA8E0, 0x1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA5F0, true);
            ctx.R14 = 0x020DA8E3;
            Recomp.PushActiveCall(0x020DA8E2);
            Funcs.FUN_020DA5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA8E2)) return;
            Resume_0x020DA8E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA8E0, 0x5, true);
            uint opCpsrN34 = ctx.R4;
            uint opCpsrRhs34 = 0;
            uint opCpsrR34 = opCpsrN34 + opCpsrRhs34;
            ctx.C = opCpsrR34 < opCpsrN34; ctx.V = (int) ((opCpsrN34 ^ opCpsrR34) & (opCpsrRhs34 ^ opCpsrR34)) < 0;
            ctx.R0 = opCpsrR34;
            ctx.R2 = Loads.Word(ctx.R0);
            uint movR10 = 1;
            ctx.N = (int) movR10 < 0; ctx.Z = movR10 == 0;
            ctx.R1 = movR10;
            ctx.R2 = Loads.Word(ctx.R2 + 0x10);
            // The target is the word at +0x10 of the table that the node's first word points to.
            // Because the target comes from memory, it goes through LookupFunc with no
            // Push/PopActiveCall, and bit 0 of the target tells JumpCycles whether it is Thumb
            // code.
            uint callTarget_0x020DA8EC = ctx.R2;
            ctx.R14 = 0x020DA8ED;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget_0x020DA8EC, (callTarget_0x020DA8EC & 1) != 0);
            ctx.R14 = 0x020DA8ED;
            Recomp.LookupFunc(callTarget_0x020DA8EC)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA8EC)) return;
            Resume_0x020DA8EC:;
            // Setting bit 1 of the halfword at +0x24 marks the node, so the filter rejects it on
            // every later pass, the final one included. FUN_020C0274 then gets the node and 1, and
            // FUN_0205D8F0 gets node + 0x44.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA8E0, 0x8, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x24);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x24, (ushort) ctx.R0);
            uint opCpsrN35 = ctx.R4;
            uint opCpsrRhs35 = 0;
            uint opCpsrR35 = opCpsrN35 + opCpsrRhs35;
            ctx.C = opCpsrR35 < opCpsrN35; ctx.V = (int) ((opCpsrN35 ^ opCpsrR35) & (opCpsrRhs35 ^ opCpsrR35)) < 0;
            ctx.R0 = opCpsrR35;
            uint movR11 = 1;
            ctx.N = (int) movR11 < 0; ctx.Z = movR11 == 0;
            ctx.R1 = movR11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0274, true);
            ctx.R14 = 0x020DA8FD;
            Recomp.PushActiveCall(0x020DA8FC);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA8FC)) return;
            Resume_0x020DA8FC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA8E0, 0x2, true) + CPUTiming.FetchCycles(0x020DA900, 0x2, true);
            ctx.R0 = ctx.R4;
            uint opCpsrN36 = ctx.R0;
            uint opCpsrRhs36 = 0x44;
            uint opCpsrR36 = opCpsrN36 + opCpsrRhs36;
            ctx.N = (int) opCpsrR36 < 0; ctx.Z = opCpsrR36 == 0; ctx.C = opCpsrR36 < opCpsrN36; ctx.V = (int) ((opCpsrN36 ^ opCpsrR36) & (opCpsrRhs36 ^ opCpsrR36)) < 0;
            ctx.R0 = opCpsrR36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D8F0, true);
            ctx.R14 = 0x020DA905;
            Recomp.PushActiveCall(0x020DA904);
            Funcs.FUN_0205D8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA904)) return;
            Resume_0x020DA904:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA900, 0x3, true);
            ctx.R0 = 0x1;
            ctx.R6 = ctx.R6 + 0x1;
            Memory.Write32(ctx.R13 + 0x40, ctx.R0);
            // Follows the node link at +0xC. The walk also starts at Resume_0x020DA90C, so a null
            // head falls straight through to the end-of-pass code.
            Resume_0x020DA90A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA900, 0x1, true);
            ctx.R4 = Loads.Word(ctx.R4 + 0xC);
            Resume_0x020DA90C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA900, 0x2, true);
            uint tstR4 = ctx.R4;
            ctx.Z = tstR4 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA84E, true);
                goto Resume_0x020DA84E;
            }
            // End of pass. FUN_020CCAA0 runs with 0x31, 0, 0, 0x10 and a zero stack argument only
            // if the flag at +0x40 shows that something was acted on in this pass.
            Resume_0x020DA910:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA900, 0x3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x40);
            uint opCpsrN37 = ctx.R0;
            uint opCpsrRhs37 = 0;
            uint opCpsrR37 = opCpsrN37 - opCpsrRhs37;
            ctx.Z = opCpsrR37 == 0; ctx.C = opCpsrN37 >= opCpsrRhs37; ctx.V = (int) ((opCpsrN37 ^ opCpsrRhs37) & (opCpsrN37 ^ opCpsrR37)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA926, true);
                goto Resume_0x020DA926;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA900, 0x5, true) + CPUTiming.FetchCycles(0x020DA920, 0x3, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            ctx.R0 = 0x31;
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            uint movR12 = 0x10;
            ctx.N = (int) movR12 < 0; ctx.Z = movR12 == 0;
            ctx.R3 = movR12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020DA927;
            Recomp.PushActiveCall(0x020DA926);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA926)) return;
            Resume_0x020DA926:;
            // The limit at +0x3C grows by 1 << 10 = 0x400 after each pass: 0 for the first pass,
            // 0x400 for the second and 0x800 for the third. It is stored before FUN_020249A8 runs,
            // so the next pass reads the new value from the frame.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA920, 0x7, true);
            ctx.R1 = 1;
            ctx.R0 = Loads.Word(ctx.R13 + 0x3C);
            ctx.R1 = ctx.R1 << 0xA;
            uint opCpsrN38 = ctx.R0;
            uint opCpsrRhs38 = ctx.R1;
            uint opCpsrR38 = opCpsrN38 + opCpsrRhs38;
            ctx.N = (int) opCpsrR38 < 0; ctx.Z = opCpsrR38 == 0; ctx.C = opCpsrR38 < opCpsrN38; ctx.V = (int) ((opCpsrN38 ^ opCpsrR38) & (opCpsrRhs38 ^ opCpsrR38)) < 0;
            ctx.R0 = opCpsrR38;
            Memory.Write32(ctx.R13 + 0x3C, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020DA935;
            Recomp.PushActiveCall(0x020DA934);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA934)) return;
            // Outer loop test. FUN_0203356C is polled on the word at +0x34 plus 0x18. A zero
            // result runs another pass from Resume_0x020DA7A0, and a nonzero result leaves the
            // loop.
            Resume_0x020DA934:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA920, 0x4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x34);
            uint opCpsrN39 = ctx.R0;
            uint opCpsrRhs39 = 0x18;
            uint opCpsrR39 = opCpsrN39 + opCpsrRhs39;
            ctx.N = (int) opCpsrR39 < 0; ctx.Z = opCpsrR39 == 0; ctx.C = opCpsrR39 < opCpsrN39; ctx.V = (int) ((opCpsrN39 ^ opCpsrR39) & (opCpsrRhs39 ^ opCpsrR39)) < 0;
            ctx.R0 = opCpsrR39;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356C, true);
            ctx.R14 = 0x020DA93D;
            Recomp.PushActiveCall(0x020DA93C);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA93C)) return;
            Resume_0x020DA93C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA920, 0x2, true);
            uint tstR5 = ctx.R0;
            ctx.Z = tstR5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA942, true);
                goto Resume_0x020DA942;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA7A0, true);
            goto Resume_0x020DA7A0;
            Resume_0x020DA942:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x3, true);
            // Cleanup after the outer loop. FUN_02026CE8 receives the buffer pointer, already in
            // R0, only when +0x38 is nonzero; FUN_0202F6B4 then receives the pointer at +0x30.
            ctx.R0 = Loads.Word(ctx.R13 + 0x38);
            uint opCpsrN40 = ctx.R0;
            uint opCpsrRhs40 = 0;
            uint opCpsrR40 = opCpsrN40 - opCpsrRhs40;
            ctx.N = (int) opCpsrR40 < 0; ctx.Z = opCpsrR40 == 0; ctx.C = opCpsrN40 >= opCpsrRhs40; ctx.V = (int) ((opCpsrN40 ^ opCpsrRhs40) & (opCpsrN40 ^ opCpsrR40)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA94C, true);
                goto Resume_0x020DA94C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x2, true) + CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020DA94D;
            Recomp.PushActiveCall(0x020DA94C);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA94C)) return;
            Resume_0x020DA94C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x30);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F6B4, true);
            ctx.R14 = 0x020DA953;
            Recomp.PushActiveCall(0x020DA952);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA952)) return;
            Resume_0x020DA952:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x1, true);
            // R4 counts down from 2 and the loop repeats on a signed greater-than test, so
            // FUN_020249A8 runs exactly twice.
            uint movR13 = 2;
            ctx.N = (int) movR13 < 0; ctx.Z = movR13 == 0;
            ctx.R4 = movR13;
            Resume_0x020DA954:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x2, true);
            Recomp.NoteBlock(ctx, 0x020DA954);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA954);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020DA959;
            Recomp.PushActiveCall(0x020DA958);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA958)) return;
            Resume_0x020DA958:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x3, true);
            ctx.R4 = ctx.R4 - 0x1;
            uint opCpsrN41 = ctx.R4;
            uint opCpsrRhs41 = 0;
            uint opCpsrR41 = opCpsrN41 - opCpsrRhs41;
            ctx.N = (int) opCpsrR41 < 0; ctx.Z = opCpsrR41 == 0; ctx.C = opCpsrN41 >= opCpsrRhs41; ctx.V = (int) ((opCpsrN41 ^ opCpsrRhs41) & (opCpsrN41 ^ opCpsrR41)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA954, true);
                goto Resume_0x020DA954;
            }
            // FUN_0202F410 receives the FUN_0202E420 result kept at +0x2C, and FUN_02023118
            // receives the frame area at +164; the short path closes its own area the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA940, 0x1, true) + CPUTiming.FetchCycles(0x020DA960, 0x2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x2C);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410, true);
            ctx.R14 = 0x020DA965;
            Recomp.PushActiveCall(0x020DA964);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA964)) return;
            Resume_0x020DA964:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA960, 0x3, true);
            ctx.R0 = ctx.R13 + 164;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, true);
            ctx.R14 = 0x020DA96B;
            Recomp.PushActiveCall(0x020DA96A);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA96A)) return;
            Resume_0x020DA96A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA960, 0x7, true);
            // The incoming R0 times 4 indexes the word table at 0x020F9D98. The byte offset is
            // saved at +0x60 for reuse in the final list pass, and the loaded word goes to +0x70
            // as the limit for the final table pass. Example: R0 = 2 reads 0x020F9D98 + 8.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA998);
            ctx.R1 = 0x020F9D98;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 0x60, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R4 = 0;
            Memory.Write32(ctx.R13 + 0x70, ctx.R0);
            // Final table pass. It uses the same 16-entry scan and filter, with the entry offset
            // at +0x24 and the copy at +248 (0xF8) through +0x100. It differs in comparing against
            // the fixed limit at +0x70 and in leaving the pass flag untouched.
            Resume_0x020DA978:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA960, 0x4, true);
            Recomp.NoteBlock(ctx, 0x020DA978);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA978);
            ctx.R0 = 0xC;
            uint mulR2 = ctx.R4 * ctx.R0;
            ctx.R0 = mulR2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA980);
            ctx.R1 = 0x0227E238;
            // Falls through into Resume_0x020DA99C, which starts its own block, so a resume at
            // that address continues with R0 and R1 as set here.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA99C, true);
            Resume_0x020DA99C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA980, 0x2, true) + CPUTiming.FetchCycles(0x020DA9A0, 0x3, true);
            Memory.Write32(ctx.R13 + 0x24, ctx.R0);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x28);
            uint cmpR4 = ctx.R0 - 1;
            ctx.Z = cmpR4 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAA22, true);
                goto Resume_0x020DAA22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA9A0, 0x3, true);
            ctx.R0 = Loads.Word(ctx.R1 + 0x2C);
            uint tstR6 = ctx.R0;
            ctx.Z = tstR6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAA22, true);
                goto Resume_0x020DAA22;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DA9A0, 0xA, true) + CPUTiming.FetchCycles(0x020DA9C0, 0xA, true);
            ctx.R3 = Loads.Word(ctx.R0 + 0x2C);
            ctx.R2 = ctx.R13 + 248;
            uint ldm_base3 = ctx.R3;
            uint ldm_addr3 = ldm_base3;
            ctx.R0 = Memory.Read32(ldm_addr3);
            ctx.R1 = Memory.Read32(ldm_addr3 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr3, 2, false);
            ctx.R3 = ldm_base3 + 0x8;
            uint stm_base3 = ctx.R2;
            uint stm_addr3 = stm_base3;
            Memory.Write32(stm_addr3, ctx.R0);
            Memory.Write32(stm_addr3 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stm_addr3, 2, true);
            ctx.R2 = stm_base3 + 0x8;
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0x100);
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R13 + 0x64, ctx.R0);
            ctx.R0 = (uint) ((int) ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 0x68, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xF8);
            ctx.R0 = Loads.Word(ctx.R5 + 0x0);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint) ((int) ctx.R0 >> 31);
            ctx.R2 = ctx.R0;
            uint opCpsrN42 = ctx.R1;
            uint opCpsrRhs42 = 0x0;
            uint opCpsrR42 = opCpsrN42 + opCpsrRhs42;
            ctx.N = (int) opCpsrR42 < 0; ctx.Z = opCpsrR42 == 0; ctx.C = opCpsrR42 < opCpsrN42; ctx.V = (int) ((opCpsrN42 ^ opCpsrR42) & (opCpsrRhs42 ^ opCpsrR42)) < 0;
            ctx.R3 = opCpsrR42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA9D5;
            Recomp.PushActiveCall(0x020DA9D4);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA9D4)) return;
            Resume_0x020DA9D4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA9C0, 0x6, true) + CPUTiming.FetchCycles(0x020DA9E0, 0x2, true);
            // The high word of the first result is held in R7 instead of the frame. R7 is free at
            // this point because the final list pass loads its own count into R7 again.
            Memory.Write32(ctx.R13 + 0x6C, ctx.R0);
            ctx.R7 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);
            ctx.R1 = Loads.Word(ctx.R13 + 0x68);
            ctx.R2 = ctx.R0;
            uint opCpsrN43 = ctx.R1;
            uint opCpsrRhs43 = 0x0;
            uint opCpsrR43 = opCpsrN43 + opCpsrRhs43;
            ctx.N = (int) opCpsrR43 < 0; ctx.Z = opCpsrR43 == 0; ctx.C = opCpsrR43 < opCpsrN43; ctx.V = (int) ((opCpsrN43 ^ opCpsrR43) & (opCpsrRhs43 ^ opCpsrR43)) < 0;
            ctx.R3 = opCpsrR43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA9E5;
            Recomp.PushActiveCall(0x020DA9E4);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA9E4)) return;
            Resume_0x020DA9E4:;
            // The rounding is the same as before, but the second result is handled from R3 (low)
            // and R0 (high), which leaves R1 free for the 0x800 addend.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA9E0, 0xE, true) + CPUTiming.FetchCycles(0x020DAA00, 0x9, true);
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = 0x2;
            ctx.R2 = Loads.Word(ctx.R13 + 0x6C);
            ctx.R1 = ctx.R1 << 0xA;
            uint opCpsrN44 = ctx.R2;
            uint opCpsrRhs44 = ctx.R1;
            uint opCpsrR44 = opCpsrN44 + opCpsrRhs44;
            ctx.C = opCpsrR44 < opCpsrN44;
            ctx.R2 = opCpsrR44;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB34);
            ctx.R1 = 0;
            ctx.R7 = ctx.R7 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R7 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 0x2;
            ctx.R1 = ctx.R1 << 0xA;
            uint opCpsrN45 = ctx.R3;
            uint opCpsrRhs45 = ctx.R1;
            uint opCpsrR45 = opCpsrN45 + opCpsrRhs45;
            ctx.C = opCpsrR45 < opCpsrN45;
            ctx.R1 = opCpsrR45;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB34);
            ctx.R3 = 0;
            ctx.R0 = ctx.R0 + ctx.R3 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R0 << 20;
            ctx.R1 = ctx.R1 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x70);
            ctx.R1 = ctx.R2 + ctx.R1;
            uint opCpsrN46 = ctx.R1;
            uint opCpsrRhs46 = ctx.R0;
            uint opCpsrR46 = opCpsrN46 - opCpsrRhs46;
            ctx.N = (int) opCpsrR46 < 0; ctx.Z = opCpsrR46 == 0; ctx.C = opCpsrN46 >= opCpsrRhs46; ctx.V = (int) ((opCpsrN46 ^ opCpsrRhs46) & (opCpsrN46 ^ opCpsrR46)) < 0;
            // Entries whose sum is at or above the table limit are skipped. Those below it get
            // FUN_020DA5F0, then FUN_020DA358 on 0x0227E25C plus the offset at +0x24, and R6 goes
            // up.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAA22, true);
                goto Resume_0x020DAA22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA00, 0x2, true) + CPUTiming.JumpCycles(0x020DA5F0, true);
            ctx.R14 = 0x020DAA17;
            Recomp.PushActiveCall(0x020DAA16);
            Funcs.FUN_020DA5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA16)) return;
            Resume_0x020DAA16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA00, 0x5, true) + CPUTiming.ReadWordCycles(0x020DAB38);
            ctx.R1 = 0x0227E25C;
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);
            uint opCpsrN47 = ctx.R1;
            uint opCpsrRhs47 = ctx.R0;
            uint opCpsrR47 = opCpsrN47 + opCpsrRhs47;
            ctx.N = (int) opCpsrR47 < 0; ctx.Z = opCpsrR47 == 0; ctx.C = opCpsrR47 < opCpsrN47; ctx.V = (int) ((opCpsrN47 ^ opCpsrR47) & (opCpsrRhs47 ^ opCpsrR47)) < 0;
            ctx.R0 = opCpsrR47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA358, true);
            ctx.R14 = 0x020DAA21;
            Recomp.PushActiveCall(0x020DAA20);
            Funcs.FUN_020DA358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA20)) return;
            Resume_0x020DAA20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA20, 0x1, true);
            ctx.R6 = ctx.R6 + 0x1;
            Resume_0x020DAA22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA20, 0x3, true);
            // The final table pass also visits exactly 16 entries, R4 from 0 to 15, stepping by
            // one with a signed less-than test.
            ctx.R4 = ctx.R4 + 0x1;
            uint opCpsrN48 = ctx.R4;
            uint opCpsrRhs48 = 0x10;
            uint opCpsrR48 = opCpsrN48 - opCpsrRhs48;
            ctx.N = (int) opCpsrR48 < 0; ctx.Z = opCpsrR48 == 0; ctx.C = opCpsrN48 >= opCpsrRhs48; ctx.V = (int) ((opCpsrN48 ^ opCpsrRhs48) & (opCpsrN48 ^ opCpsrR48)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA978, true);
                goto Resume_0x020DA978;
            }
            // A third FUN_020620FC/FUN_0207654C pair. The low half goes to +140+0x0 and +0x10, and
            // the high half goes to +0x2 and +0x12 and into R7. A zero count jumps straight to the
            // return at Resume_0x020DAB2E, skipping the final list pass and its release check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA20, 0x2, true) + CPUTiming.JumpCycles(0x020620FC, true);
            ctx.R14 = 0x020DAA2D;
            Recomp.PushActiveCall(0x020DAA2C);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA2C)) return;
            Resume_0x020DAA2C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA20, 0x2, true) + CPUTiming.JumpCycles(0x0207654C, true);
            ctx.R14 = 0x020DAA31;
            Recomp.PushActiveCall(0x020DAA30);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA30)) return;
            Resume_0x020DAA30:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA20, 0x8, true) + CPUTiming.FetchCycles(0x020DAA40, 0x2, true);
            ctx.R4 = ctx.R13 + 140;
            Memory.Write16(ctx.R4, (ushort) ctx.R0);
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16(ctx.R4 + 0x2, (ushort) ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4);
            Memory.Write16(ctx.R4 + 0x10, (ushort) ctx.R0);
            ctx.R7 = Loads.Halfword(ctx.R4 + 0x2);
            Memory.Write16(ctx.R4 + 0x12, (ushort) ctx.R7);
            uint opCpsrN49 = ctx.R7;
            uint opCpsrRhs49 = 0;
            uint opCpsrR49 = opCpsrN49 - opCpsrRhs49;
            ctx.Z = opCpsrR49 == 0; ctx.V = (int) ((opCpsrN49 ^ opCpsrRhs49) & (opCpsrN49 ^ opCpsrR49)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB2E, true);
                goto Resume_0x020DAB2E;
            }
            // As before, R7 * 4 bytes are requested. The pointer is kept at +0x44 and passed,
            // together with the low half and R7, to FUN_02076588.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA40, 0x3, true);
            uint lslR4 = ctx.R7 << 2;
            ctx.N = (int) lslR4 < 0; ctx.Z = lslR4 == 0; ctx.C = (ctx.R7 & 0x40000000) != 0;
            ctx.R0 = lslR4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020DAA4B;
            Recomp.PushActiveCall(0x020DAA4A);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA4A)) return;
            Resume_0x020DAA4A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA40, 0x6, true);
            Memory.Write32(ctx.R13 + 0x44, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x10);
            ctx.R1 = Loads.Word(ctx.R13 + 0x44);
            uint opCpsrN50 = ctx.R7;
            uint opCpsrRhs50 = 0;
            uint opCpsrR50 = opCpsrN50 + opCpsrRhs50;
            ctx.N = (int) opCpsrR50 < 0; ctx.Z = opCpsrR50 == 0; ctx.C = opCpsrR50 < opCpsrN50; ctx.V = (int) ((opCpsrN50 ^ opCpsrR50) & (opCpsrRhs50 ^ opCpsrR50)) < 0;
            ctx.R2 = opCpsrR50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076588, true);
            ctx.R14 = 0x020DAA57;
            Recomp.PushActiveCall(0x020DAA56);
            Funcs.FUN_02076588(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAA56)) return;
            Resume_0x020DAA56:;
            // The final list pass reloads the head through 0x0227E2B8. Its limit is the table word
            // at 0x020F9D98 plus the offset saved at +0x60, stored at +0x80. The walk enters at
            // the link test, so an empty list goes straight to cleanup.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA40, 0x5, true) + CPUTiming.FetchCycles(0x020DAA60, 0x3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB3C);
            ctx.R0 = 0x0227E2B8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB40);
            ctx.R1 = 0x020F9D98;
            ctx.R0 = Loads.Word(ctx.R0 + 0x64);
            ctx.R4 = Loads.Word(ctx.R0 + 0x14);
            ctx.R0 = Loads.Word(ctx.R13 + 0x60);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 0x80, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB20, true);
            goto Resume_0x020DAB20;
            // The filter repeats the earlier list pass: bit 1 of +0x24 clear, +0x20 equal to
            // 0x1007, +0x22 not above R7, and the halfword at buffer + index * 4 - 4 equal to 3.
            // Nodes marked in earlier passes fail the first test.
            Resume_0x020DAA66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA60, 0x4, true);
            Recomp.NoteBlock(ctx, 0x020DAA66);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DAA66);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x24);
            ctx.R0 = ctx.R0 << 0x1E;
            uint lsrR2 = ctx.R0 >> 31;
            ctx.Z = lsrR2 == 0;
            ctx.R0 = lsrR2;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB1E, true);
                goto Resume_0x020DAB1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA60, 0x4, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x20);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB44);
            ctx.R0 = 0x1007;
            uint cmpR5 = ctx.R1 - ctx.R0;
            ctx.Z = cmpR5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB1E, true);
                goto Resume_0x020DAB1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA60, 0x3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x22);
            uint opCpsrN51 = ctx.R0;
            uint opCpsrRhs51 = ctx.R7;
            uint opCpsrR51 = opCpsrN51 - opCpsrRhs51;
            ctx.Z = opCpsrR51 == 0; ctx.C = opCpsrN51 >= opCpsrRhs51;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB1E, true);
                goto Resume_0x020DAB1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAA60, 0x2, true) + CPUTiming.FetchCycles(0x020DAA80, 0x5, true);
            ctx.R1 = ctx.R0 << 0x2;
            ctx.R0 = Loads.Word(ctx.R13 + 0x44);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 - 0x4;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint cmpR6 = ctx.R0 - 0x3;
            ctx.Z = cmpR6 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB1E, true);
                goto Resume_0x020DAB1E;
            }
            // The node's twelve bytes are copied to +236 (0xEC) through +0xF4. The differences and
            // intermediate values use +0x74, +0x78, +0x7C and +0x10, and R12 briefly holds the
            // second result's low word.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAA80, 0xB, true) + CPUTiming.FetchCycles(0x020DAAA0, 0x9, true);
            ctx.R2 = Loads.Word(ctx.R4 + 0x2C);
            ctx.R3 = ctx.R13 + 236;
            uint ldm_base4 = ctx.R2;
            uint ldm_addr4 = ldm_base4;
            ctx.R0 = Memory.Read32(ldm_addr4);
            ctx.R1 = Memory.Read32(ldm_addr4 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr4, 2, false);
            ctx.R2 = ldm_base4 + 0x8;
            uint stm_base4 = ctx.R3;
            uint stm_addr4 = stm_base4;
            Memory.Write32(stm_addr4, ctx.R0);
            Memory.Write32(stm_addr4 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stm_addr4, 2, true);
            ctx.R3 = stm_base4 + 0x8;
            ctx.R0 = Loads.Word(ctx.R2);
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xF4);
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R13 + 0x74, ctx.R0);
            ctx.R0 = (uint) ((int) ctx.R0 >> 31);
            Memory.Write32(ctx.R13 + 0x78, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0xEC);
            ctx.R0 = Loads.Word(ctx.R5 + 0x0);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint) ((int) ctx.R0 >> 31);
            ctx.R2 = ctx.R0;
            uint opCpsrN52 = ctx.R1;
            uint opCpsrRhs52 = 0x0;
            uint opCpsrR52 = opCpsrN52 + opCpsrRhs52;
            ctx.N = (int) opCpsrR52 < 0; ctx.Z = opCpsrR52 == 0; ctx.C = opCpsrR52 < opCpsrN52; ctx.V = (int) ((opCpsrN52 ^ opCpsrR52) & (opCpsrRhs52 ^ opCpsrR52)) < 0;
            ctx.R3 = opCpsrR52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DAAB3;
            Recomp.PushActiveCall(0x020DAAB2);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAAB2)) return;
            Resume_0x020DAAB2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAAA0, 0x7, true) + CPUTiming.FetchCycles(0x020DAAC0, 0x1, true);
            Memory.Write32(ctx.R13 + 0x7C, ctx.R0);
            Memory.Write32(ctx.R13 + 0x10, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x74);
            ctx.R1 = Loads.Word(ctx.R13 + 0x78);
            ctx.R2 = ctx.R0;
            uint opCpsrN53 = ctx.R1;
            uint opCpsrRhs53 = 0x0;
            uint opCpsrR53 = opCpsrN53 + opCpsrRhs53;
            ctx.N = (int) opCpsrR53 < 0; ctx.Z = opCpsrR53 == 0; ctx.C = opCpsrR53 < opCpsrN53; ctx.V = (int) ((opCpsrN53 ^ opCpsrR53) & (opCpsrRhs53 ^ opCpsrR53)) < 0;
            ctx.R3 = opCpsrR53;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DAAC3;
            Recomp.PushActiveCall(0x020DAAC2);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAAC2)) return;
            Resume_0x020DAAC2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAAC0, 0xF, true) + CPUTiming.FetchCycles(0x020DAAE0, 0xB, true);
            ctx.R12 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Word(ctx.R13 + 0x7C);
            ctx.R0 = ctx.R0 << 0xA;
            uint opCpsrN54 = ctx.R1;
            uint opCpsrRhs54 = ctx.R0;
            uint opCpsrR54 = opCpsrN54 + opCpsrRhs54;
            ctx.C = opCpsrR54 < opCpsrN54;
            ctx.R2 = opCpsrR54;
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB34);
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
            Memory.Write32(ctx.R13 + 0x10, ctx.R1);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 0xA;
            ctx.R2 = ctx.R12;
            uint opCpsrN55 = ctx.R2;
            uint opCpsrRhs55 = ctx.R0;
            uint opCpsrR55 = opCpsrN55 + opCpsrRhs55;
            ctx.C = opCpsrR55 < opCpsrN55;
            ctx.R2 = opCpsrR55;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DAB34);
            ctx.R0 = 0;
            ctx.R3 = ctx.R3 + ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R3 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x80);
            ctx.R1 = ctx.R1 + ctx.R2;
            uint opCpsrN56 = ctx.R1;
            uint opCpsrRhs56 = ctx.R0;
            uint opCpsrR56 = opCpsrN56 - opCpsrRhs56;
            ctx.N = (int) opCpsrR56 < 0; ctx.V = (int) ((opCpsrN56 ^ opCpsrRhs56) & (opCpsrN56 ^ opCpsrR56)) < 0;
            // Only nodes whose sum is strictly below the limit at +0x80 are acted on.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB1E, true);
                goto Resume_0x020DAB1E;
            }
            // Acting on a node repeats the earlier steps: the function-table call at [node] + 0x10
            // with R1 = 1, bit 1 set at +0x24, FUN_020C0274, and FUN_0205D8F0 on node + 0x44. This
            // time FUN_020DA5F0 is called last instead of first.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAAE0, 0x5, true);
            uint opCpsrN57 = ctx.R4;
            uint opCpsrRhs57 = 0;
            uint opCpsrR57 = opCpsrN57 + opCpsrRhs57;
            ctx.C = opCpsrR57 < opCpsrN57; ctx.V = (int) ((opCpsrN57 ^ opCpsrR57) & (opCpsrRhs57 ^ opCpsrR57)) < 0;
            ctx.R0 = opCpsrR57;
            ctx.R2 = Loads.Word(ctx.R0);
            uint movR14 = 1;
            ctx.N = (int) movR14 < 0; ctx.Z = movR14 == 0;
            ctx.R1 = movR14;
            ctx.R2 = Loads.Word(ctx.R2 + 0x10);
            uint callTarget_0x020DAB00 = ctx.R2;
            ctx.R14 = 0x020DAB01;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget_0x020DAB00, (callTarget_0x020DAB00 & 1) != 0);
            ctx.R14 = 0x020DAB01;
            Recomp.LookupFunc(callTarget_0x020DAB00)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAB00)) return;
            Resume_0x020DAB00:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB00, 0x8, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x24);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x24, (ushort) ctx.R0);
            uint opCpsrN58 = ctx.R4;
            uint opCpsrRhs58 = 0;
            uint opCpsrR58 = opCpsrN58 + opCpsrRhs58;
            ctx.C = opCpsrR58 < opCpsrN58; ctx.V = (int) ((opCpsrN58 ^ opCpsrR58) & (opCpsrRhs58 ^ opCpsrR58)) < 0;
            ctx.R0 = opCpsrR58;
            uint movR15 = 1;
            ctx.N = (int) movR15 < 0; ctx.Z = movR15 == 0;
            ctx.R1 = movR15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0274, true);
            ctx.R14 = 0x020DAB11;
            Recomp.PushActiveCall(0x020DAB10);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAB10)) return;
            Resume_0x020DAB10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB00, 0x4, true);
            ctx.R0 = ctx.R4;
            uint opCpsrN59 = ctx.R0;
            uint opCpsrRhs59 = 0x44;
            uint opCpsrR59 = opCpsrN59 + opCpsrRhs59;
            ctx.N = (int) opCpsrR59 < 0; ctx.Z = opCpsrR59 == 0; ctx.C = opCpsrR59 < opCpsrN59; ctx.V = (int) ((opCpsrN59 ^ opCpsrR59) & (opCpsrRhs59 ^ opCpsrR59)) < 0;
            ctx.R0 = opCpsrR59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D8F0, true);
            ctx.R14 = 0x020DAB19;
            Recomp.PushActiveCall(0x020DAB18);
            Funcs.FUN_0205D8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAB18)) return;
            Resume_0x020DAB18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB00, 0x2, true) + CPUTiming.JumpCycles(0x020DA5F0, true);
            ctx.R14 = 0x020DAB1D;
            Recomp.PushActiveCall(0x020DAB1C);
            Funcs.FUN_020DA5F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAB1C)) return;
            Resume_0x020DAB1C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB00, 0x1, true);
            ctx.R6 = ctx.R6 + 0x1;
            Resume_0x020DAB1E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB00, 0x1, true);
            // Follows the link at +0xC. Resume_0x020DAB20 is both the entry point of the walk and
            // its loop test.
            ctx.R4 = Loads.Word(ctx.R4 + 0xC);
            Resume_0x020DAB20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB20, 0x2, true);
            uint tstR7 = ctx.R4;
            ctx.Z = tstR7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAA66, true);
                goto Resume_0x020DAA66;
            }
            // The buffer at +0x44 is passed to FUN_02026CE8 only when it is nonzero. Then R6, the
            // total number of table entries and nodes acted on over all passes, becomes R0 with
            // flags set from it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB20, 0x3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x44);
            uint opCpsrN60 = ctx.R0;
            uint opCpsrRhs60 = 0;
            uint opCpsrR60 = opCpsrN60 - opCpsrRhs60;
            ctx.N = (int) opCpsrR60 < 0; ctx.Z = opCpsrR60 == 0; ctx.C = opCpsrN60 >= opCpsrRhs60; ctx.V = (int) ((opCpsrN60 ^ opCpsrRhs60) & (opCpsrN60 ^ opCpsrR60)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAB2E, true);
                goto Resume_0x020DAB2E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB20, 0x2, true) + CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020DAB2F;
            Recomp.PushActiveCall(0x020DAB2E);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAB2E)) return;
            Resume_0x020DAB2E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAB20, 0x1, true);
            uint opCpsrN61 = ctx.R6;
            uint opCpsrRhs61 = 0;
            uint opCpsrR61 = opCpsrN61 + opCpsrRhs61;
            ctx.N = (int) opCpsrR61 < 0; ctx.Z = opCpsrR61 == 0; ctx.C = opCpsrR61 < opCpsrN61; ctx.V = (int) ((opCpsrN61 ^ opCpsrR61) & (opCpsrRhs61 ^ opCpsrR61)) < 0;
            ctx.R0 = opCpsrR61;
            // Shared epilogue for both paths. The 0x104-byte locals area is released, and R4 to R7
            // and the saved return address are read from the layout written in the prologue, which
            // leaves R13 at its value on entry.
            Resume_0x020DAB30:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAB20, 0x2, true);
            ctx.R13 += 0x104;
            uint pop_ptr = ctx.R13;
            uint pop_addr = pop_ptr;
            ctx.R4 = Memory.Read32(pop_addr);
            ctx.R5 = Memory.Read32(pop_addr + 0x4);
            ctx.R6 = Memory.Read32(pop_addr + 0x8);
            ctx.R7 = Memory.Read32(pop_addr + 0xC);
            uint bx_target = Memory.Read32(pop_addr + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 5, false);
            ctx.R13 = pop_ptr + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_target, (bx_target & 1) != 0);
            // A popped address equal to the caller's link address is an ordinary return and skips
            // the lookup.
            if ((bx_target & ~1u) == __jump_target) goto Break_Cont;
            // Any other address is matched against this method's resume labels by splitting on
            // address ranges, so a return address pointing back into this routine continues at the
            // matching label.
            uint __lookup_target = bx_target & ~1u;
            if (__lookup_target <= 0x020DA90C) {
                if (__lookup_target <= 0x020DA71A) {
                    if (__lookup_target <= 0x020DA6C8) {
                        switch (__lookup_target) {
                        case 0x020DA672: goto Resume_0x020DA672;
                        case 0x020DA676: goto Resume_0x020DA676;
                        case 0x020DA6C8: goto Resume_0x020DA6C8;
                        }
                    }
                    else if (__lookup_target <= 0x020DA6EC) {
                        switch (__lookup_target) {
                        case 0x020DA6CC: goto Resume_0x020DA6CC;
                        case 0x020DA6EC: goto Resume_0x020DA6EC;
                        }
                    }
                    else {
                        switch (__lookup_target) {
                        case 0x020DA716: goto Resume_0x020DA716;
                        case 0x020DA71A: goto Resume_0x020DA71A;
                        }
                    }
                }
                else if (__lookup_target <= 0x020DA83C) {
                    if (__lookup_target <= 0x020DA7A0) {
                        switch (__lookup_target) {
                        case 0x020DA78A: goto Resume_0x020DA78A;
                        case 0x020DA7A0: goto Resume_0x020DA7A0;
                        }
                    }
                    else {
                        switch (__lookup_target) {
                        case 0x020DA7A6: goto Resume_0x020DA7A6;
                        case 0x020DA83C: goto Resume_0x020DA83C;
                        }
                    }
                }
                else if (__lookup_target <= 0x020DA8EC) {
                    switch (__lookup_target) {
                    case 0x020DA84E: goto Resume_0x020DA84E;
                    case 0x020DA8EC: goto Resume_0x020DA8EC;
                    }
                }
                else {
                    switch (__lookup_target) {
                    case 0x020DA90A: goto Resume_0x020DA90A;
                    case 0x020DA90C: goto Resume_0x020DA90C;
                    }
                }
            }
            else if (__lookup_target <= 0x020DA978) {
                if (__lookup_target <= 0x020DA934) {
                    switch (__lookup_target) {
                    case 0x020DA910: goto Resume_0x020DA910;
                    case 0x020DA926: goto Resume_0x020DA926;
                    case 0x020DA934: goto Resume_0x020DA934;
                    }
                }
                else if (__lookup_target <= 0x020DA94C) {
                    switch (__lookup_target) {
                    case 0x020DA942: goto Resume_0x020DA942;
                    case 0x020DA94C: goto Resume_0x020DA94C;
                    }
                }
                else {
                    switch (__lookup_target) {
                    case 0x020DA954: goto Resume_0x020DA954;
                    case 0x020DA978: goto Resume_0x020DA978;
                    }
                }
            }
            else if (__lookup_target <= 0x020DAB00) {
                if (__lookup_target <= 0x020DAA22) {
                    switch (__lookup_target) {
                    case 0x020DA99C: goto Resume_0x020DA99C;
                    case 0x020DAA22: goto Resume_0x020DAA22;
                    }
                }
                else {
                    switch (__lookup_target) {
                    case 0x020DAA66: goto Resume_0x020DAA66;
                    case 0x020DAB00: goto Resume_0x020DAB00;
                    }
                }
            }
            else if (__lookup_target <= 0x020DAB20) {
                switch (__lookup_target) {
                case 0x020DAB1E: goto Resume_0x020DAB1E;
                case 0x020DAB20: goto Resume_0x020DAB20;
                }
            }
            else {
                if (__lookup_target == 0x020DAB2E) goto Resume_0x020DAB2E;
                if (__lookup_target == 0x020DAB30) goto Resume_0x020DAB30;
            }
            // An address inside the routine's span (0x020DA61E up to 0x020DA61E + 1322) that
            // matched no label cannot be continued, so JumpError is thrown. Addresses below the
            // start wrap to large values in the unsigned subtraction and fall through to the
            // indirect jump.
            if ((bx_target & ~1u) - 0x020DA61E < 1322) throw Recomp.JumpError("FUN_020DA61C", 0x020DAB32, bx_target);
            // Any other target goes through IndirectJump. TailJump then receives the link register
            // captured before that call and the caller's return address.
            uint tailLr_0x020DAB32 = ctx.R14;
            Recomp.IndirectJump(ctx, bx_target);
            Recomp.TailJump(ctx, tailLr_0x020DAB32, __jump_target);
            Break_Cont:;
            // Bit 5 of CPSR is the ARM Thumb state bit. It is set from bit 0 of the popped return
            // address, so an odd address continues in Thumb state and an even one in ARM state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((bx_target & 1u) << 5), 0xFF);
        }
    }
}
