/*
 * Handles a record at R6 against a header at R9. When the halfword at R9 is 65 and the word at
 * R9+4 equals R6, it writes 0 or 12 through the pointer at R9+28, clears the halfword at R9 and
 * calls FUN_027EE5DC. It then branches on the record's halfword at R6: 1 may call FUN_027ECF30 and
 * then calls FUN_027EE6B0 with R1 = 1, 2 calls FUN_027EE6B0 with the halfword at R6+44, and any
 * other value skips FUN_027EE6B0. Paths that reach the end call FUN_027EC6F8 and FUN_037F8860,
 * clear a halfword under the pointer at R11, may call FUN_027F09CC, and return by popping ten
 * saved words. R4, R5, R6, R9, R10, R11 and the stack are used as found, since nothing here pushes
 * or assigns them first.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F12E8(LibRecomp.RecompContext ctx)
        {
            // Recomp references
            // Direct: FUN_027ECF30, FUN_027EC6F8, FUN_027F09CC, FUN_027EE6B0, FUN_027EE5DC
            // Indirect: FUN_037F8860
            // Tables: (none)
            Recomp.NoteEntry(41882344);
            // R14 with bit 0 cleared is the caller's return point; the pop loop compares each
            // popped return address against it to tell a normal return from a jump elsewhere.
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // On a resume, execution skips to the label whose address was recorded. For call
            // sites, that address is the value put in R14 before the call; for example, 41882408
            // is set before FUN_027EE5DC, and execution continues at L0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41882408))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(41882472))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(41882484))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(41882500))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(41882504))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(41882512))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(41882524))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(41882564))
                {
                    goto L7;
                }
            }

            // Each block adds its cycle cost to the scheduler and services any due events before
            // running.
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 41882344);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41882344);
            }

            // Compares the halfword at R9 with 65, updating Z, C and V and leaving N unchanged.
            ctx.R0 = Loads.Halfword(ctx.R9);
            {
                uint _src = ctx.R0;
                uint _imm = 65u;
                uint _res = _src - _imm;
                ctx.Z = _res == 0u;
                ctx.C = _src >= _imm;
                ctx.V = (int)((_src ^ _imm) & (_src ^ _res)) < 0;
            }
            // The load and the second compare run only if the first compare matched. Z after these
            // steps is therefore set only when the halfword at R9 is 65 and the word at R9+4
            // equals R6.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(ctx.R9 + 4u);
            }
            if (ctx.Z)
            {
                uint _src = ctx.R6;
                uint _rhs = ctx.R0;
                uint _res = _src - _rhs;
                ctx.Z = _res == 0u;
                ctx.C = _src >= _rhs;
                ctx.V = (int)((_src ^ _rhs) & (_src ^ _res)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {

                // Bit 1 of the halfword at R6+8 chooses the halfword written at offset 4 of the
                // object that the word at R9+28 points to: 0 when the bit is clear, 12 when it is
                // set. Z is not changed between these tests, so exactly one branch runs.
                Scheduler.Cycles += 60L;
                ctx.R0 = Loads.Halfword(ctx.R6 + 8u);
                uint _and = ctx.R0 & 2u;
                ctx.N = (int)(_and) < 0;
                ctx.Z = _and == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R1 = Loads.Word(ctx.R9 + 28u);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    ctx.R0 = 0u;
                    Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Loads.Word(ctx.R9 + 28u);
                }
                if (!ctx.Z)
                {
                    ctx.R1 = 12u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                }
                // Storing 0 at R9 means the 65 test above fails on a later pass unless something
                // sets it again.
                ctx.R0 = 0u;
                Memory.Write16(ctx.R9, (ushort)ctx.R0);
                Scheduler.Cycles += 22L;
                // The return address goes in R14 before the call and matches the resume label L0.
                // If the callee leaves an unwind in progress, this method continues only when
                // TryResumeAt accepts that address; otherwise it returns at once.
                ctx.R14 = 41882408;
                Recomp.PushActiveCall(41882408);
                Funcs.FUN_027EE5DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882408)) return;
            }

        L0: ;
            Scheduler.Cycles += 14L;
            // Z here is set only when the halfword at R6 equals 1. R0 keeps that halfword for the
            // check against 2 at L2.
            ctx.R0 = Loads.Halfword(ctx.R6);
            {
                uint _res = ctx.R0 - 1u;
                ctx.Z = _res == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L2;
            }

            Scheduler.Cycles += 8L;
            {
                uint _src = ctx.R4;
                uint _imm = 0u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {

                // Clears bit R4 of the 16-bit mask at offset 1336 (1280 + 56) from the address in
                // the word at R11. Example: R4 = 3 gives ~(1 << 3) = 0xFFFFFFF7, which the shift
                // pair cuts to 0xFFF7, so only bit 3 is cleared. R0 for FUN_027ECF30 is R4's low
                // 16 bits, so 0x10005 becomes 5.
                Scheduler.Cycles += 64L;
                ctx.R0 = Loads.Word(ctx.R11);
                ctx.R2 = ctx.R4 << 16;
                ctx.R1 = ctx.R0 + 1280u;
                ctx.R0 = 1u;
                ctx.R0 = ~LibRecomp.Shifter.LSL(ctx.R0, ctx.R4 & 0xffu);
                ctx.R3 = Loads.Halfword(ctx.R1 + 56);
                ctx.R0 = ctx.R0 << 16;
                ctx.R3 = ctx.R3 & ctx.R0 >> 16;
                ctx.R0 = ctx.R2 >> 16;
                Memory.Write16(ctx.R1 + 56u, (ushort)ctx.R3);
                Scheduler.Cycles += 22L;
                ctx.R14 = 41882472;
                Recomp.PushActiveCall(41882472);
                Funcs.FUN_027ECF30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882472)) return;
            }

        // Reached on the state-1 path whether or not FUN_027ECF30 ran. It sets R0 = R6 + 24 and R1
        // = 1, then joins the shared FUN_027EE6B0 call at L3.
        L1: ;
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R6 + 24u;
            ctx.R1 = 1u;
            Scheduler.Cycles += 22L;
            goto L3;

        // R0 still holds the halfword from R6. A value of 2 calls FUN_027EE6B0 with R0 = R6 + 24
        // and R1 from R6 + 44, while any value other than 1 or 2 goes straight to L4.
        L2: ;
            Scheduler.Cycles += 8L;
            {
                uint _src = ctx.R0;
                uint _imm = 2u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L4;
            }

            Scheduler.Cycles += 10L;
            ctx.R1 = Loads.Halfword(ctx.R6 + 44);
            ctx.R0 = ctx.R6 + 24u;
        L3: ;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41882504;
            Recomp.PushActiveCall(41882504);
            Funcs.FUN_027EE6B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882504)) return;
        L4: ;
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41882512;
            Recomp.PushActiveCall(41882512);
            Funcs.FUN_027EC6F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882512)) return;
        // FUN_037F8860 takes R10 and R6 - 16; unlike the other calls, this one adds 4 cycles
        // instead of 22.
        L5: ;
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R10;
            ctx.R1 = ctx.R6 - 16u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41882524;
            Recomp.PushActiveCall(41882524);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882524)) return;
        L6: ;
            // Clears the halfword at offset 1088 (1024 + 64) from the address in the word at R11.
            // Z from the R5 test survives the store, so the halfword at R10+8 is loaded and tested
            // only when R5 is nonzero. FUN_027F09CC is called with R0 = 1 only when both values
            // are nonzero.
            Scheduler.Cycles += 48L;
            ctx.R0 = Loads.Word(ctx.R11);
            {
                uint _src = ctx.R5;
                uint _imm = 0u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            ctx.R1 = ctx.R0 + 1024u;
            ctx.R0 = 0u;
            Memory.Write16(ctx.R1 + 64u, (ushort)ctx.R0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Halfword(ctx.R10 + 8);
            }
            if (!ctx.Z)
            {
                uint _src = ctx.R0;
                uint _imm = 0u;
                uint _res = _src - _imm;
                ctx.SetFlags_Sub(_src, _imm, _res);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {

                Scheduler.Cycles += 8L;
                ctx.R0 = 1u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41882564;
                Recomp.PushActiveCall(41882564);
                Funcs.FUN_027F09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41882564)) return;
            }

        L7: ;
            // Restores R3–R11 and R14 from ten words at R13 and raises R13 by 40, then dispatches
            // on the popped return address. Only the 41882564 case loops back here, and it pops
            // again.
            while (true)
            {
                Scheduler.Cycles += 10L;
                uint _pop = ctx.R13;
                uint _popAddr = _pop;
                ctx.R3 = Memory.Read32(_popAddr);
                ctx.R4 = Memory.Read32(_popAddr + 4u);
                ctx.R5 = Memory.Read32(_popAddr + 8u);
                ctx.R6 = Memory.Read32(_popAddr + 12u);
                ctx.R7 = Memory.Read32(_popAddr + 16u);
                ctx.R8 = Memory.Read32(_popAddr + 20u);
                ctx.R9 = Memory.Read32(_popAddr + 24u);
                ctx.R10 = Memory.Read32(_popAddr + 28u);
                ctx.R11 = Memory.Read32(_popAddr + 32u);
                ctx.R14 = Memory.Read32(_popAddr + 36u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 10);
                ctx.R13 = _pop + 40u;
                uint retAddr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
                // A popped address equal to the entry return point is a normal return.
                if ((retAddr & 0xFFFFFFFEu) == lr)
                {
                    goto L8;
                }

                // A popped address matching one of this method's labels continues at that label
                // instead of leaving.
                switch (retAddr & 0xFFFFFFFEu)
                {
                    case 41882408:
                        goto L0;
                    case 41882472:
                        goto L1;
                    case 41882484:
                        goto L2;
                    case 41882500:
                        goto L3;
                    case 41882504:
                        goto L4;
                    case 41882564:
                        goto L7;
                }
                // Any other address in the 226 bytes starting two past the entry address has no
                // label to resume at, so it throws. Addresses outside that span are handed to
                // IndirectJump and TailJump.
                if ((retAddr & 0xFFFFFFFEu) - 41882346u < 226u)
                {
                    throw Recomp.JumpError("FUN_027F12E8", 0x027F13C8u, retAddr);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, savedLR, lr);
                break;
            }
            // Sets CPSR bit 5, the ARM Thumb-state flag, from bit 0 of R14 and keeps every other
            // bit. For example, R14 = 0x02000001 sets the bit, and an even R14 clears it.
            L8:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14) & 1u) << 5), 0xFF);
        }
    }
}
