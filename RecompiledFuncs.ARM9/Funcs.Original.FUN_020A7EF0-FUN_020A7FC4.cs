/*
 * Sets up an object whose address arrives in R0, working on the register and memory model held in
 * ctx, and returns the same address in R0. FUN_020A7EF0 saves R1–R7 and R14 in a 32-byte stack
 * frame and keeps the object in R4, the R1 argument in R6 and the R2 argument in R5. It then fills
 * the object's fields through a fixed chain of helper calls, two of which go to FUN_020A7FC4 to
 * zero three-word blocks. Every call is wrapped in PushActiveCall/PopActiveCall and followed by an
 * unwind check, and the label after each call doubles as a resume point. Cycle costs build up in
 * Scheduler.Cycles, and pending events are handled only at entry.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object in R0, the R1 argument (kept in R6) and the R2 argument (kept in R5,
        /// which may be zero), and returns the object in R0.
        /// </summary>
        public static void FUN_020A7EF0(RecompContext ctx)
        {
            Recomp.NoteEntry(34242288u);
            uint returnTarget;
            uint frame;
            uint returnAddress;
            
            // Bit 0 is cleared so the entry link value can be compared with the popped return
            // address no matter which instruction set it names.
            returnTarget = ctx.R14 & 0xfffffffe;
            // When a resume is pending, each post-call address is tried in turn and control jumps
            // straight to its label, skipping the prologue and every earlier step.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34242300u)) goto LAB_020a7efc;
                if (Recomp.TakePendingResume(34242312u)) goto LAB_020a7f08;
                if (Recomp.TakePendingResume(34242320u)) goto LAB_020a7f10;
                if (Recomp.TakePendingResume(34242328u)) goto LAB_020a7f18;
                if (Recomp.TakePendingResume(34242362u)) goto LAB_020a7f3a;
                if (Recomp.TakePendingResume(34242368u)) goto LAB_020a7f40;
                if (Recomp.TakePendingResume(34242386u)) goto LAB_020a7f52;
                if (Recomp.TakePendingResume(34242398u)) goto LAB_020a7f5e;
                if (Recomp.TakePendingResume(34242410u)) goto LAB_020a7f6a;
                if (Recomp.TakePendingResume(34242418u)) goto LAB_020a7f72;
                if (Recomp.TakePendingResume(34242428u)) goto LAB_020a7f7c;
                if (Recomp.TakePendingResume(34242432u)) goto LAB_020a7f80;
                if (Recomp.TakePendingResume(34242438u)) goto LAB_020a7f86;
                if (Recomp.TakePendingResume(34242450u)) goto LAB_020a7f92;
                if (Recomp.TakePendingResume(34242454u)) goto LAB_020a7f96;
                if (Recomp.TakePendingResume(34242486u)) goto LAB_020a7fb6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242272u, 6, true);
            Recomp.NoteBlock(ctx, 34242288u);
            // Events are checked only here, once per entry, after the block's fetch cost has been
            // added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34242288u);
            // Frame layout: R1..R7 at offsets 0..24 and R14 at 0x1c, eight words in total, so the
            // frame is 32 bytes.
            frame = ctx.R13 - 32;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 4, ctx.R2);
            Memory.Write32(frame + 8, ctx.R3);
            Memory.Write32(frame + 12, ctx.R4);
            Memory.Write32(frame + 16, ctx.R5);
            Memory.Write32(frame + 20, ctx.R6);
            Memory.Write32(frame + 24, ctx.R7);
            Memory.Write32(frame + 0x1c, ctx.R14);
            // The sequential store discount is subtracted after all eight writes, so the store
            // cost counts once for the whole burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
            ctx.R13 = frame;
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            // These flags come from moving R2 into R5 with the flags set; C and V are cleared as
            // that move does here.
            ctx.N = (int)(ctx.R2 + 0) < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R5 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227468u, true);
            // The link value is the resume address plus 1, so bit 0 marks a Thumb return, which
            // the epilogue turns into the CPSR T bit.
            ctx.R14 = 34242301u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242300u);
            Funcs.FUN_020A450C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started unwinding and this address cannot take the resume, the
            // function returns at once and leaves its frame on the guest stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242300u)) return;
        LAB_020a7efc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242272u, 2, true) + CPUTiming.FetchCycles(34242304u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34242492u);
            ctx.R0 = 34642880u;
            // The constant goes into the object's first word, and it is written only after
            // FUN_020A450C has run on the object.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.N = (int)(ctx.R0 + 32) < 0;
            ctx.Z = ctx.R0 == 0xffffffe0;
            ctx.C = ctx.R0 >= 0xffffffe0;
            // Flags of adding 32: Z only when R0 is 0xffffffe0 (the sum wraps to 0), C on unsigned
            // carry (R0 0xfffffff0 gives 0x10 with C set), V when a non-negative R0 gives a
            // negative sum (0x7ffffff0 gives 0x80000010).
            ctx.V = (int)(~ctx.R0 & (ctx.R0 + 32)) < 0;
            // R0 becomes object+32, so FUN_020A7FC4 zeroes the words at offsets 32, 36 and 40.
            ctx.R0 = ctx.R0 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242500u, true);
            ctx.R14 = 34242313u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242312u);
            Funcs.FUN_020A7FC4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242312u)) return;
        LAB_020a7f08:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242304u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.N = (int)(ctx.R0 + 44) < 0;
            ctx.Z = ctx.R0 == 0xffffffd4;
            ctx.C = ctx.R0 >= 0xffffffd4;
            ctx.V = (int)(~ctx.R0 & (ctx.R0 + 44)) < 0;
            // Second block: FUN_020A7FC4 zeroes offsets 44, 48 and 52.
            ctx.R0 = ctx.R0 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242500u, true);
            ctx.R14 = 34242321u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242320u);
            Funcs.FUN_020A7FC4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242320u)) return;
        LAB_020a7f10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242304u, 4, true);
            ctx.R0 = ctx.R4;
            ctx.N = (int)(ctx.R0 + 0x38) < 0;
            ctx.Z = ctx.R0 == 0xffffffc8;
            ctx.C = ctx.R0 >= 0xffffffc8;
            ctx.V = (int)(~ctx.R0 & (ctx.R0 + 0x38)) < 0;
            // Object+56 is passed to FUN_020A463C, and the next block's call to FUN_020A4678 uses
            // the same address.
            ctx.R0 = ctx.R0 + 0x38;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227772u, true);
            ctx.R14 = 34242329u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242328u);
            Funcs.FUN_020A463C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242328u)) return;
        LAB_020a7f18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242304u, 4, true) + CPUTiming.FetchCycles(34242336u, 13, true);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34242496u);
            ctx.R1 = 0x1000001;
            ctx.R7 = ctx.R13;
            Memory.Write32(ctx.R4 + 68, ctx.R1);
            Memory.Write32(ctx.R4 + 72, ctx.R0);
            // The R2 argument is stored at offset 28, and the branch after the FUN_020A414C call
            // reads it back from there.
            Memory.Write32(ctx.R4 + 28, ctx.R5);
            Memory.Write32(ctx.R4 + 0x4c, ctx.R0);
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            Memory.Write32(ctx.R4 + 0x58, ctx.R0);
            // The first two frame words (the saved R1 and R2 slots) now hold 0x1000001 and 0,
            // forming a two-word local that R7 points at.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R0 + 56;
            ctx.R1 = 18;
            ctx.N = (int)(ctx.R7 + 0) < 0;
            ctx.Z = ctx.R7 == 0;
            ctx.C = false;
            ctx.V = false;
            // R2 = R7 hands that local to FUN_020A4678 together with object+56 and the value 18.
            ctx.R2 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227832u, true);
            ctx.R14 = 34242363u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242362u);
            Funcs.FUN_020A4678(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242362u)) return;
        LAB_020a7f3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242336u, 3, true);
            ctx.N = (int)(ctx.R7 + 0) < 0;
            ctx.Z = ctx.R7 == 0;
            ctx.C = false;
            ctx.V = false;
            // The same local is then passed alone to FUN_020A414C.
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34242369u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242368u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242368u)) return;
        LAB_020a7f40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242368u, 3, true);
            ctx.R0 = Word(ctx.R4 + 28u);
            // A zero at offset 28 (no R2 argument) skips all three sub-block calls and the count
            // increment.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242418u, true);
                goto LAB_020a7f72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242368u, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            // R0 = object+32 and R1 = argument+32, so FUN_020A8014 gets matching sub-blocks of the
            // object and the R2 argument.
            ctx.R0 = ctx.R0 + 0x20;
            ctx.N = (int)(ctx.R1 + 32) < 0;
            ctx.Z = ctx.R1 == 0xffffffe0;
            ctx.C = ctx.R1 >= 0xffffffe0;
            ctx.V = (int)(~ctx.R1 & (ctx.R1 + 32)) < 0;
            ctx.R1 = ctx.R1 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242580u, true);
            ctx.R14 = 34242387u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242386u);
            Funcs.FUN_020A8014(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242386u)) return;
        LAB_020a7f52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242368u, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            // Same pairing at offset 44 for both pointers.
            ctx.R0 = ctx.R0 + 44;
            ctx.N = (int)(ctx.R1 + 44) < 0;
            ctx.Z = ctx.R1 == 0xffffffd4;
            ctx.C = ctx.R1 >= 0xffffffd4;
            ctx.V = (int)(~ctx.R1 & (ctx.R1 + 44)) < 0;
            ctx.R1 = ctx.R1 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242580u, true);
            ctx.R14 = 34242399u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242398u);
            Funcs.FUN_020A8014(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242398u)) return;
        LAB_020a7f5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242368u, 1, true) + CPUTiming.FetchCycles(34242400u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            // Offset 56 is paired in the same way, but this pair goes to FUN_020A7EB0.
            ctx.R0 = ctx.R0 + 0x38;
            ctx.N = (int)(ctx.R1 + 0x38) < 0;
            ctx.Z = ctx.R1 == 0xffffffc8;
            ctx.C = ctx.R1 >= 0xffffffc8;
            ctx.V = (int)(~ctx.R1 & (ctx.R1 + 0x38)) < 0;
            ctx.R1 = ctx.R1 + 0x38;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242224u, true);
            ctx.R14 = 34242411u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242410u);
            Funcs.FUN_020A7EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242410u)) return;
        LAB_020a7f6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242400u, 4, true);
            // The word at offset 4 of the object stored at offset 28 goes up by one, for example 2
            // becomes 3.
            ctx.R1 = Word(ctx.R4 + 28u);
            ctx.R0 = Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
        LAB_020a7f72:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242400u, 2, true);
            ctx.N = (int)(ctx.R5 + 0) < 0;
            ctx.Z = ctx.R5 == 0;
            // These flags follow a compare of R5 with zero, so C is set and only Z decides the
            // branch.
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242432u, true);
                goto LAB_020a7f80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242400u, 3, true);
            // With a non-zero R2 argument, its word at offset 24 is passed to FUN_020AC26C and the
            // result replaces R5.
            ctx.R0 = Word(ctx.R5 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259564u, true);
            ctx.R14 = 34242429u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242428u);
            Funcs.FUN_020AC26C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242428u)) return;
        LAB_020a7f7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242400u, 2, true);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34242454u, true);
            goto LAB_020a7f96;
        LAB_020a7f80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242432u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            // With no R2 argument, FUN_020A8BA0 is called with 0x2c (44) in R0, and its result
            // becomes the new R5.
            ctx.R0 = 0x2c;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245536u, true);
            ctx.R14 = 34242439u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242438u);
            Funcs.FUN_020A8BA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242438u)) return;
        LAB_020a7f86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242432u, 2, true);
            ctx.Z = ctx.R0 == 0;
            ctx.R5 = ctx.R0;
            // A zero result skips FUN_020AC0DC and goes straight to the store at offset 24.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242450u, true);
                goto LAB_020a7f92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242432u, 4, true);
            ctx.C = false;
            ctx.V = false;
            // FUN_020AC0DC receives the new value in R0, the saved R1 argument in R1 and zero in
            // R2.
            ctx.R1 = ctx.R6 + 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34259164u, true);
            ctx.R14 = 34242451u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242450u);
            Funcs.FUN_020AC0DC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242450u)) return;
        LAB_020a7f92:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242432u, 2, true);
            ctx.R0 = 0;
            // Offset 24 of R5 is cleared only on the FUN_020A8BA0 path; the FUN_020AC26C path
            // jumps past this store.
            Memory.Write32(ctx.R5 + 24, ctx.R0);
        LAB_020a7f96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242432u, 5, true) + CPUTiming.FetchCycles(34242464u, 11, true);
            // Both paths meet here: the object keeps R5 at offset 24, and the word at offset 4 of
            // R5 goes up by one.
            Memory.Write32(ctx.R4 + 24, ctx.R5);
            ctx.R0 = Word(ctx.R5 + 4u);
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x54;
            // The original R1 argument is stored at offset 20 before R6 is moved forward by 68.
            Memory.Write32(ctx.R4 + 20, ctx.R6);
            ctx.R6 = ctx.R6 + 68;
            // R1 is zero here, so this clears the byte at offset 0x54 and the words at offsets 12
            // and 16.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Memory.Write32(ctx.R4 + 12, ctx.R1);
            Memory.Write32(ctx.R4 + 16, ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.N = (int)(ctx.R4 + 0) < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            // FUN_020ABB24 receives the R1 argument plus 68 in R0 and the object in R1.
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34257700u, true);
            ctx.R14 = 34242487u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34242486u);
            Funcs.FUN_020ABB24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34242486u)) return;
        LAB_020a7fb6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34242464u, 2, true);
            ctx.N = (int)(ctx.R4 + 0) < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            // The object pointer goes back in R0 before R4 is reloaded, so the caller gets the
            // address it passed in.
            ctx.R0 = ctx.R4;
            frame = ctx.R13;
            // R1 and R2 are reloaded from the slots used as the local, so they return holding
            // those words and not the caller's values.
            ctx.R1 = Memory.Read32(frame);
            ctx.R2 = Memory.Read32(frame + 4);
            ctx.R3 = Memory.Read32(frame + 8);
            ctx.R4 = Memory.Read32(frame + 12);
            ctx.R5 = Memory.Read32(frame + 16);
            ctx.R6 = Memory.Read32(frame + 0x14);
            ctx.R7 = Memory.Read32(frame + 0x18);
            // The return address is the R14 value saved at entry, read from frame+0x1c.
            returnAddress = Memory.Read32(frame + 0x1c);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
            ctx.R13 = frame + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A popped address that differs from the entry link value means the stack slot was
            // changed, so control has to be routed by address.
            if ((returnAddress & 0xfffffffe) != returnTarget) 
            {
                // Addresses that match a label in this function resume there directly.
                switch (returnAddress & 0xfffffffe)
                {
                    case 34242418u:
                        goto LAB_020a7f72;
                    case 34242432u:
                        goto LAB_020a7f80;
                    case 34242450u:
                        goto LAB_020a7f92;
                    case 34242454u:
                        goto LAB_020a7f96;
                }
                // The unsigned subtraction folds the bounds check into one compare: any address
                // below the start wraps to a huge value and fails, so only the 210-byte window
                // from 34242290 throws.
                if ((returnAddress & 0xfffffffe) - 34242290 < 210) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7EF0", 34242488u, returnAddress);
                uint linkRegister = ctx.R14;
                // Addresses outside the function run through IndirectJump, and TailJump then
                // reconciles the result with the saved link register and the expected return
                // target.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
            }
            // CPSR bit 5 is the Thumb bit and is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress & 1U) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Clears three consecutive words at R0, R0+4 and R0+8 and leaves R0 unchanged;
        /// FUN_020A7EF0 uses it on offsets 32 and 44 of its object.
        /// </summary>
        public static void FUN_020A7FC4(RecompContext ctx)
        {
            Recomp.NoteEntry(34242500u);
            uint returnTarget;
            
            returnTarget = ctx.R14 & 0xfffffffe;
            Scheduler.Cycles += CPUTiming.FetchCycles(34242496u, 5, true);
            Recomp.NoteBlock(ctx, 34242500u);
            // As in the caller, events are checked once, right after the entry fetch cost is
            // charged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34242500u);
            ctx.N = false;
            // Z set and N clear match moving zero into R1 with the flags set; C and V are left
            // unchanged.
            ctx.Z = true;
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // There is no frame here, so the return address is the live R14, and a mismatch can
            // only come from R14 changing during the call.
            if ((returnAddress & 0xfffffffe) != returnTarget) 
            {
                // Same wraparound range test, here over the 8-byte window that starts at 34242502.
                if ((returnAddress & 0xfffffffe) - 34242502 < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A7FC4", 34242508u, returnAddress);
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddress);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnTarget);
            }
            // The Thumb bit is taken from R14, which is the same value as returnAddress.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xff);
            return;
        }
    }
}
