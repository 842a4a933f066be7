/*
 * Emulates a run of ARM7 Thumb routines on a shared RecompContext register file. Each block adds
 * its cost to Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. static_1_037F8188 tests a byte: for a small value it zero-fills halfwords
 * through a counting loop, formed by FUN_037F81A4 and static_1_037F819A calling each other;
 * otherwise it goes straight to the setup call in static_1_037F81AE. Those paths, and
 * static_1_037F81BE, continue into FUN_037F81C8, which makes a fixed series of setup calls and
 * then polls in an endless loop. Each outgoing call is wrapped in PushActiveCall/PopActiveCall, so
 * an unwinding run can later re-enter a routine at the matching label through TakePendingResume.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>Function at 0x037F8188</summary>
        public static void static_1_037F8188(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F8188);
            // The caller's return address is kept with bit 0 cleared, the low bit that Thumb
            // return addresses carry; for example a link value of 0x037f81bd gives 0x037f81bc.
            var returnAddress = ctx.R14 & ~1u;
            // The block's cost is added before the event check, so due scheduler events are
            // handled before any register work in this block.
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx,0x037F8188);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F8188);
            // R0 is built as the word stored at 0x037F8284 plus the stack pointer R13; the byte
            // read at that address plus R4 is the value tested below.
            ctx.R0 = Loads.Word(0x037F8284);
            ctx.R0 = ctx.R0 + ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            var value = ctx.R0;
            // Flags follow an ARM compare against 26. C is set when the byte is 26 or more
            // (unsigned). V is set only when the signed subtraction overflows, meaning the
            // operands differ in sign and the result's sign differs from the first operand's.
            var diff = value - 26u;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = value >= 26u;
            ctx.V = (int)((value ^ 26u) & (value ^ diff)) < 0;
            // Unsigned higher-or-same: a byte of 30 takes this branch to static_1_037F81AE and
            // skips the fill loop, while a byte of 10 falls through to it.
            if (ctx.C)
            {
                Scheduler.Cycles += 4;
                // The link register is captured before the call and handed to Recomp.TailJump
                // together with this entry's returnAddress.
                var retTo0 = ctx.R14;
                Funcs.static_1_037F81AE(ctx);
                Recomp.TailJump(ctx, retTo0, returnAddress);
                return;
            }
            Scheduler.Cycles += 8;
            // Sets up the fill loop. R3 is the starting index 26, R2 is the base R1 + R4 (with
            // carry and overflow set as for an ARM add), and R0 is the zero value to store; N and
            // Z match a move of 0.
            ctx.R3 = 26;
            var sum = ctx.R1 + ctx.R4;
            ctx.C = sum < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ sum) & (ctx.R4 ^ sum)) < 0;
            ctx.R2 = sum;
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += 4;
            var retTo1 = ctx.R14;
            // Enters at the compare rather than at the store, so nothing is written when the limit
            // already rules out index 26.
            Funcs.FUN_037F81A4(ctx);
            Recomp.TailJump(ctx, retTo1, returnAddress);
        }

        /// <summary>Function at 0x037F819A</summary>
        public static void static_1_037F819A(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F819A);
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx,0x037F819A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F819A);
            // Stores the low half of R0 at R2 + R3*2 - 230, so each index selects one halfword;
            // with R2 = 0x1000 and R3 = 26 the write lands at 4096 + 52 - 230 = 0xF4E.
            ctx.R4 = ctx.R3 << 1;
            ctx.R4 = ctx.R2 + ctx.R4;
            ctx.R4 = ctx.R4 - 230;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            // Decrements the index with subtract flags; FUN_037F81A4 overwrites these flags with
            // its own compare when it decides whether to continue.
            var count = ctx.R3;
            var decremented = count - 1u;
            ctx.N = (int)decremented < 0;
            ctx.Z = decremented == 0;
            ctx.C = count >= 1u;
            ctx.V = (int)((count ^ 1u) & (count ^ decremented)) < 0;
            ctx.R3 = decremented;
            // The loop is built from this call and the call back from FUN_037F81A4, so each pass
            // nests one C# call deeper instead of iterating in place.
            Funcs.FUN_037F81A4(ctx);
        }

        /// <summary>Function at 0x037F81A4</summary>
        public static void FUN_037F81A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F81A4);
            var returnAddress = ctx.R14 & ~1u;
            // When a resume is pending for 0x037f81bc, control jumps straight past the
            // FUN_037F82B0 call so an unwound run picks up after it, skipping this block's cycle
            // charge and the compare.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f81bc))
                {
                    goto L_037F81BC;
                }
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx,0x037F81A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F81A4);
            // Reads the loop limit as a byte at R2 - 176, relative to the same base R2 that the
            // stores use.
            ctx.R4 = ctx.R2;
            ctx.R4 = ctx.R4 - 176;
            ctx.R4 = Memory.Read8(ctx.R4);
            var lhs = ctx.R3;
            var rhs = ctx.R4;
            var diff = lhs - rhs;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            // Signed greater-than, so the loop continues while R3 > limit. With a limit of 23 and
            // R3 = 26 it stores indexes 26, 25 and 24 and stops when R3 reaches 23; a limit of 26
            // or more stores nothing.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                var retTo0 = ctx.R14;
                Funcs.static_1_037F819A(ctx);
                Recomp.TailJump(ctx, retTo0, returnAddress);
                return;
            }
            Scheduler.Cycles += 16;
            // After the loop, R0 = R1 + ((R5 - 1) << 8); for R5 = 3 that is R1 + 512. If R5 is 0
            // the subtraction wraps to 0xFFFFFFFF before the shift, giving R1 + 0xFFFFFF00.
            ctx.R0 = ctx.R5 - 1;
            ctx.R0 = ctx.R0 << 8;
            var offset = ctx.R0;
            var sum = ctx.R1 + offset;
            ctx.C = sum < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            // Arguments for FUN_037F82B0: R0 is the computed address, R1 is the word stored at
            // 0x037f8288, and R2 is 116.
            ctx.R1 = Loads.Word(0x037f8288);
            ctx.R2 = 116;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            // The link register gets the return site with bit 0 set, and the even address is
            // pushed as the active call, so an unwind can name this site for resumption.
            ctx.R14 = 0x037f81bd;
            Recomp.PushActiveCall(0x037f81bc);
            Funcs.FUN_037F82B0(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and this site cannot take the resume, the
            // routine returns at once and none of its later steps run during the unwind.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81bc))
            {
                return;
            }
// Resume target; a fresh run and a resumed one both continue into FUN_037F81C8 from here.
L_037F81BC:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            var retTo1 = ctx.R14;
            Funcs.FUN_037F81C8(ctx);
            Recomp.TailJump(ctx, retTo1, returnAddress);
        }

        /// <summary>Function at 0x037F81AE</summary>
        public static void static_1_037F81AE(RecompContext ctx)
        {
            // Runs the same steps as the post-loop path of FUN_037F81A4 and is entered from
            // static_1_037F8188 when the tested byte is 26 or more. It checks the same resume
            // address, 0x037f81bc, that FUN_037F81A4 checks.
            Recomp.NoteEntry(0x037F81AE);
            var returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f81bc))
                {
                    goto L_037F81BC;
                }
            }
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx,0x037F81AE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F81AE);
            // R5 is used as the caller left it, giving R0 = R1 + ((R5 - 1) << 8) exactly as in
            // FUN_037F81A4.
            ctx.R0 = ctx.R5 - 1;
            ctx.R0 = ctx.R0 << 8;
            var offset = ctx.R0;
            var sum = ctx.R1 + offset;
            ctx.C = sum < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            ctx.R1 = Loads.Word(0x037f8288);
            ctx.R2 = 116;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81bd;
            Recomp.PushActiveCall(0x037f81bc);
            Funcs.FUN_037F82B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81bc))
            {
                return;
            }
L_037F81BC:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            // Continues into FUN_037F81C8 whether it arrived by a fresh run or by a resume.
            var retTo = ctx.R14;
            Funcs.FUN_037F81C8(ctx);
            Recomp.TailJump(ctx, retTo, returnAddress);
        }

        /// <summary>Function at 0x037F81BE</summary>
        public static void static_1_037F81BE(RecompContext ctx)
        {
            // Calls FUN_037F82BC with R0 = 0 and with the same R1 (the word at 0x037f8288) and R2
            // (116) that the other entries pass to FUN_037F82B0, then runs FUN_037F81C8.
            Recomp.NoteEntry(0x037F81BE);
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx,0x037F81BE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F81BE);
            ctx.R1 = Loads.Word(0x037f8288);
            ctx.R0 = 0;
            ctx.R2 = 116;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81c9;
            Recomp.PushActiveCall(0x037f81c8);
            Funcs.FUN_037F82BC(ctx);
            Recomp.PopActiveCall();
            // The return site pushed here, 0x037f81c8, is the entry address of FUN_037F81C8, which
            // the next line calls.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81c8))
            {
                return;
            }
            // Called directly rather than through TailJump; R14 still holds 0x037f81c9 from the
            // call above.
            Funcs.FUN_037F81C8(ctx);
        }

        /// <summary>Function at 0x037F81C8</summary>
        public static void FUN_037F81C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F81C8);
            // Every label below is either a return site pushed before one of this routine's calls
            // or the loop head 0x037f8258. A pending resume for any of them jumps there, skipping
            // the entry cycle charge and all earlier steps.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f81d4))
                {
                    goto L_037F81D4;
                }
                if (Recomp.TakePendingResume(0x037f81e2))
                {
                    goto L_037F81E2;
                }
                if (Recomp.TakePendingResume(0x037f81ee))
                {
                    goto L_037F81EE;
                }
                if (Recomp.TakePendingResume(0x037f81fa))
                {
                    goto L_037F81FA;
                }
                if (Recomp.TakePendingResume(0x037f8200))
                {
                    goto L_037F8200;
                }
                if (Recomp.TakePendingResume(0x037f8204))
                {
                    goto L_037F8204;
                }
                if (Recomp.TakePendingResume(0x037f820c))
                {
                    goto L_037F820C;
                }
                if (Recomp.TakePendingResume(0x037f8210))
                {
                    goto L_037F8210;
                }
                if (Recomp.TakePendingResume(0x037f821a))
                {
                    goto L_037F821A;
                }
                if (Recomp.TakePendingResume(0x037f8220))
                {
                    goto L_037F8220;
                }
                if (Recomp.TakePendingResume(0x037f8236))
                {
                    goto L_037F8236;
                }
                if (Recomp.TakePendingResume(0x037f823e))
                {
                    goto L_037F823E;
                }
                if (Recomp.TakePendingResume(0x037f8244))
                {
                    goto L_037F8244;
                }
                if (Recomp.TakePendingResume(0x037f824a))
                {
                    goto L_037F824A;
                }
                if (Recomp.TakePendingResume(0x037f8250))
                {
                    goto L_037F8250;
                }
                if (Recomp.TakePendingResume(0x037f8256))
                {
                    goto L_037F8256;
                }
                if (Recomp.TakePendingResume(0x037f8258))
                {
                    goto L_037F8258;
                }
                if (Recomp.TakePendingResume(0x037f825c))
                {
                    goto L_037F825C;
                }
                if (Recomp.TakePendingResume(0x037f8260))
                {
                    goto L_037F8260;
                }
                if (Recomp.TakePendingResume(0x037f826a))
                {
                    goto L_037F826A;
                }
                if (Recomp.TakePendingResume(0x037f826e))
                {
                    goto L_037F826E;
                }
                if (Recomp.TakePendingResume(0x037f8272))
                {
                    goto L_037F8272;
                }
                if (Recomp.TakePendingResume(0x037f8276))
                {
                    goto L_037F8276;
                }
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx,0x037F81C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F81C8);
            // R5 becomes a stack buffer at SP + 16, passed in R2 to FUN_038026C8 along with R0 =
            // 54 and R1 = 6; R5 keeps that address for the next call.
            ctx.R5 = ctx.R13 + 16;
            ctx.R0 = 54;
            ctx.R1 = 6;
            ctx.R2 = ctx.R5 + 0;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81d5;
            Recomp.PushActiveCall(0x037f81d4);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81d4))
            {
                return;
            }
L_037F81D4:
            Scheduler.Cycles += 16;
            // R4 is set to the word at 0x037f8288 plus 116. FUN_037F82C8 receives the stack buffer
            // in R0, this pointer in R1 and 6 in R2. Later calls leave R4 in use as the base for
            // the halfword store at R4 + 6.
            ctx.R4 = Loads.Word(0x037f8288);
            ctx.R0 = ctx.R5;
            ctx.R4 = ctx.R4 + 116;
            ctx.R1 = ctx.R4 + 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = 6;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81e3;
            Recomp.PushActiveCall(0x037f81e2);
            Funcs.FUN_037F82C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81e2))
            {
                return;
            }
L_037F81E2:
            Scheduler.Cycles += 12;
            // Second FUN_038026C8 call, with R0 = 60, R1 = 2 and R2 = SP + 10 (SP + 8 plus 2,
            // flags set as for an add).
            ctx.R2 = ctx.R13 + 8;
            ctx.R0 = 60;
            ctx.R1 = 2;
            var basePtr = ctx.R2;
            var argPtr = basePtr + 2u;
            ctx.N = (int)argPtr < 0;
            ctx.Z = argPtr == 0;
            ctx.C = argPtr < basePtr;
            ctx.V = (int)((basePtr ^ argPtr) & (2u ^ argPtr)) < 0;
            ctx.R2 = argPtr;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81ef;
            Recomp.PushActiveCall(0x037f81ee);
            Funcs.FUN_038026C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81ee))
            {
                return;
            }
L_037F81EE:
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R13 + 8;
            // Reads the halfword at SP + 10 and shifts it left by 15 then right by 16, which
            // equals a right shift by one: 7 becomes 0x38000 and then 3. C takes bit 15 of the
            // intermediate value, which is the halfword's lowest bit (1 for 7).
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            ctx.R0 = ctx.R0 << 15;
            var shifted = ctx.R0 >> 16;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = shifted;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f81fb;
            Recomp.PushActiveCall(0x037f81fa);
            Funcs.FUN_037F82D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f81fa))
            {
                return;
            }
L_037F81FA:
            Scheduler.Cycles += 6;
            // Stores the low half of FUN_037F82D4's result at R4 + 6, using the pointer set before
            // the FUN_037F82C8 call.
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8201;
            Recomp.PushActiveCall(0x037f8200);
            Funcs.FUN_037FEB1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8200))
            {
                return;
            }
L_037F8200:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8205;
            Recomp.PushActiveCall(0x037f8204);
            Funcs.FUN_037F833C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8204))
            {
                return;
            }
L_037F8204:
            Scheduler.Cycles += 8;
            // Keeps FUN_037F833C's result in R5 for the FUN_037F8314 call further down, then
            // passes 6 to FUN_037FF38C.
            ctx.R5 = ctx.R0 + 0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 6;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f820d;
            Recomp.PushActiveCall(0x037f820c);
            Funcs.FUN_037FF38C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f820c))
            {
                return;
            }
L_037F820C:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8211;
            Recomp.PushActiveCall(0x037f8210);
            Funcs.FUN_037FEA44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8210))
            {
                return;
            }
L_037F8210:
            Scheduler.Cycles += 12;
            // R6 = 1 is set here and written out later as a halfword; FUN_037F82E0 receives R0 = 1
            // and R1 = the word at 0x037f828c.
            ctx.R1 = Loads.Word(0x037f828c);
            ctx.R0 = 1;
            ctx.R6 = 1;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f821b;
            Recomp.PushActiveCall(0x037f821a);
            Funcs.FUN_037F82E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f821a))
            {
                return;
            }
L_037F821A:
            Scheduler.Cycles += 6;
            ctx.R0 = 1;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8221;
            Recomp.PushActiveCall(0x037f8220);
            Funcs.FUN_037F82EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8220))
            {
                return;
            }
L_037F8220:
            Scheduler.Cycles += 32;
            // Read-modify-write of the halfword at the address stored at 0x037f8290: bit 3 (value
            // 8) is ORed in and the result written back, so a stored 0x0021 becomes 0x0029.
            ctx.R1 = Loads.Word(0x037f8290);
            ctx.R4 = 8;
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // R0 takes the halfword at the address stored at 0x037f8294, and R6 (1) is then
            // written to that address; R0 still holds the earlier value when FUN_037F82F8 is
            // called.
            ctx.R1 = Loads.Word(0x037f8294);
            ctx.R0 = Loads.Halfword(ctx.R1);
            Memory.Write16(ctx.R1, (ushort)ctx.R6);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8237;
            Recomp.PushActiveCall(0x037f8236);
            Funcs.FUN_037F82F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8236))
            {
                return;
            }
L_037F8236:
            Scheduler.Cycles += 8;
            // R4 still holds 8 from the OR above, so 8 - 9 gives 0xFFFFFFFF (-1), which is passed
            // in R0 to FUN_03803AF8 with N set by the move.
            ctx.R4 = ctx.R4 - 9;
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f823f;
            Recomp.PushActiveCall(0x037f823e);
            Funcs.FUN_03803AF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f823e))
            {
                return;
            }
L_037F823E:
            Scheduler.Cycles += 6;
            // The constants 15 and 12 go in R0 to FUN_03803B84 and then to FUN_037F8304.
            ctx.R0 = 15;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8245;
            Recomp.PushActiveCall(0x037f8244);
            Funcs.FUN_03803B84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8244))
            {
                return;
            }
L_037F8244:
            Scheduler.Cycles += 6;
            ctx.R0 = 12;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f824b;
            Recomp.PushActiveCall(0x037f824a);
            Funcs.FUN_037F8304(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f824a))
            {
                return;
            }
L_037F824A:
            Scheduler.Cycles += 6;
            // Passes the value FUN_037F833C returned, held in R5 since then, to FUN_037F8314.
            ctx.R0 = ctx.R5 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8251;
            Recomp.PushActiveCall(0x037f8250);
            Funcs.FUN_037F8314(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8250))
            {
                return;
            }
L_037F8250:
            Scheduler.Cycles += 6;
            ctx.R0 = 2;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8257;
            Recomp.PushActiveCall(0x037f8256);
            Funcs.FUN_03801884(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8256))
            {
                return;
            }
L_037F8256:
            Scheduler.Cycles += 2;
            // R4 = 0 is set once, before the loop, and is passed as R0 to FUN_03804BD4 on every
            // pass that reaches that call.
            ctx.R4 = 0;
            ctx.N = false;
            ctx.Z = true;
// Loop head: each pass charges cycles and checks scheduler events here, so events are still
// serviced although the loop has no normal exit. The only ways out are the unwinding returns after
// each call.
L_037F8258:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx,0x037F8258);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x037F8258);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f825d;
            Recomp.PushActiveCall(0x037f825c);
            Funcs.FUN_037FB2AA(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f825c))
            {
                return;
            }
L_037F825C:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8261;
            Recomp.PushActiveCall(0x037f8260);
            Funcs.FUN_037F8324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8260))
            {
                return;
            }
L_037F8260:
            Scheduler.Cycles += 4;
            // Tests FUN_037F8324's result. Zero skips FUN_03804BD4 and FUN_037F8330 and goes to
            // 0x037f826e; any other value runs both of them first. C is set, as an ARM compare
            // with zero sets it.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_037F826E;
            }
            Scheduler.Cycles += 6;
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f826b;
            Recomp.PushActiveCall(0x037f826a);
            Funcs.FUN_03804BD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f826a))
            {
                return;
            }
L_037F826A:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f826f;
            Recomp.PushActiveCall(0x037f826e);
            Funcs.FUN_037F8330(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f826e))
            {
                return;
            }
// Reached both by the zero branch and after FUN_037F8330 returns, and also registered as a resume
// target.
L_037F826E:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8273;
            Recomp.PushActiveCall(0x037f8272);
            Funcs.FUN_03804D1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8272))
            {
                return;
            }
L_037F8272:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8277;
            Recomp.PushActiveCall(0x037f8276);
            Funcs.FUN_03804760(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f8276))
            {
                return;
            }
// Jumps back to the loop head; this path never leaves FUN_037F81C8.
L_037F8276:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_037F8258;
        }
    }
}
