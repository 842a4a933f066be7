/*
 * Three Thumb routines run on one shared RecompContext. Each charges Scheduler.Cycles per block,
 * handles due events, pushes callee-saved registers and LR onto the emulated stack, and makes
 * direct calls to other Funcs. Every direct call is bracketed by PushActiveCall/PopActiveCall and
 * followed by an unwind check. Numbered labels mark the return points where TakePendingResume or
 * the exit switch can re-enter a method. FUN_02039F38 and FUN_02039FC4 both fill a four-word stack
 * record from their argument and the result of FUN_020A532C, then pass it to FUN_02032D04.
 * FUN_02039F84 sets up fields of the object passed in R0 and returns that pointer.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps its R0 argument in R4 and builds a record from it. FUN_02032D04 then returns a
        /// base pointer in R7, and FUN_02026E04 returns a stride and count for it. For each of
        /// count elements from that base, it calls the first entry of the element's table.
        /// Afterwards it calls FUN_02026CE8 and FUN_0205E780 and returns 0 in R0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void FUN_02039F38(RecompContext ctx)
        {
            // 33791800 is this method's own entry address, 0x02039F38.
            Recomp.NoteEntry(33791800u);
            // LR at entry with the Thumb bit cleared; the epilogue compares the popped return
            // address with it to tell a normal return from a redirected one.
            uint returnAddr = ctx.R14 & ~1u;
            // BL return handling for unwind recovery
            if (Recomp.HasPendingResume)
            {
                // Each address is a call-return site in this method; a match jumps straight to the
                // label after that call, skipping the stack push, so the frame already in emulated
                // memory is reused.
                if (Recomp.TakePendingResume(33791810u)) goto L0;
                if (Recomp.TakePendingResume(33791828u)) goto L1;
                if (Recomp.TakePendingResume(33791834u)) goto L2;
                if (Recomp.TakePendingResume(33791842u)) goto L3;
                if (Recomp.TakePendingResume(33791850u)) goto L4;
                if (Recomp.TakePendingResume(33791854u)) goto L5;
                if (Recomp.TakePendingResume(33791864u)) goto L6;
                if (Recomp.TakePendingResume(33791870u)) goto L7;
            }
            // Fetch cycles for the first block are charged up front; once the total reaches
            // NextEvent, pending events run before the block body.
            Scheduler.Cycles += CPUTiming.FetchCycles(33791776u, 4, true) + CPUTiming.FetchCycles(33791808u, 1, true);
            Recomp.NoteBlock(ctx, 33791800u);
            if ((ulong)Scheduler.Cycles >= (ulong)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33791800);
            uint spBefore = ctx.R13;
            // PUSH {R3-R7, LR}: six words, R3 at the lowest address and LR at SP-4, the same order
            // the epilogue reads them back.
            uint spBeforeFold = spBefore - 24u;
            Memory.Write32(spBeforeFold, ctx.R3);
            Memory.Write32(spBeforeFold + 4, ctx.R4);
            Memory.Write32(spBeforeFold + 8, ctx.R5);
            Memory.Write32(spBeforeFold + 12, ctx.R6);
            Memory.Write32(spBeforeFold + 16, ctx.R7);
            Memory.Write32(spBeforeFold + 20, ctx.R14);
            // Sequential stores cost less than the per-word charge, so the difference is
            // subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spBeforeFold, 6, true);
            ctx.R13 = spBefore - 24u;
            // Reserves 16 bytes for the four-word local record filled at L0; the epilogue releases
            // them before popping.
            ctx.R13 = (ctx.R13 - 16u);
            {
                // MOV R4, R0 as an add of zero, keeping the argument in callee-saved R4 across
                // calls; C and V always come out false because adding 0 cannot carry or overflow.
                uint a = ctx.R0, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // Return address is the call site 0x02039F42 with bit 0 set, marking a Thumb return;
            // the same pattern is used at every call below.
            ctx.R14 = 33791811u;
            // The call-site address passed here is the same one TryResumeAt and TakePendingResume
            // use for this call.
            Recomp.PushActiveCall(33791810u); Funcs.FUN_020A532C(ctx); Recomp.PopActiveCall();
            // If the callee left an unwind in progress that cannot resume here, the method returns
            // at once, skipping its epilogue and stack restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791810u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791808u, 9, true);
            // Record layout: words 0 and 2 hold FUN_020A532C's result, words 1 and 3 hold the
            // original argument.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            {
                // R0 becomes the record's address, the first argument to FUN_02032D04.
                uint a = ctx.R1, b = 0; uint result = a + b;
                ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            {
                // Second argument is 0.
                uint result = 0;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // Example: argument 0x02100000 and result 5 give the record {5, 0x02100000, 5,
            // 0x02100000}.
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33791829u;
            Recomp.PushActiveCall(33791828u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791828u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791808u, 3, true);
            {
                uint a = ctx.R0, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                // R7 keeps FUN_02032D04's result as the loop base. R0 still holds it, so it is
                // also FUN_02026E04's argument, and it is later passed to FUN_02026CE8.
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 33791835u;
            Recomp.PushActiveCall(33791834u); Funcs.FUN_02026E04(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791834u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791808u, 3, true) + CPUTiming.FetchCycles(33791840u, 1, true);
            ctx.R4 = ctx.R7;
            // The returned descriptor gives the element stride in word 0 (R6) and the element
            // count in word 1 (R5).
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33791854u, true);
            // Jumps to the test first, so a count of 0 makes no calls at all.
            goto L5;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791840u, 4, true);
            // The loop head is its own block, so scheduler events can run once per iteration.
            Recomp.NoteBlock(ctx, 33791842u);
            if ((ulong)Scheduler.Cycles >= (ulong)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33791842);
            {
                uint a = ctx.R4, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // Double load: the element's first word points to a table, and the call target is that
            // table's first word; R0 is the element itself.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint targetARM_2 = ctx.R1;
            ctx.R14 = 33791851u;
            // Bit 0 of the target selects Thumb or ARM timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(targetARM_2, (targetARM_2 & 1u) != 0);
            ctx.R14 = 33791851u;
            // The target is resolved at run time; after an unwind, resumption comes back through
            // L4, the site 0x02039F4A.
            Recomp.LookupFunc(targetARM_2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791850u)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791840u, 2, true);
            // Advances to the next element; this relies on the called code preserving R4 to R6, as
            // the ARM calling convention requires.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 -= 1u;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791840u, 2, true);
            {
                // Example: stride 8 and count 3 call with R0 = base, base+8 and base+16, then R5
                // reaches 0 and the loop ends.
                uint a = ctx.R5, b = 0; uint result = a - b;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33791842u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33791840u, 3, true);
            {
                uint a = ctx.R7, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33791865u;
            Recomp.PushActiveCall(33791864u); Funcs.FUN_02026CE8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791864u)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791840u, 3, true);
            {
                // R0 = 1 is the argument to FUN_0205E780.
                uint result = 1u;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 33791871u;
            Recomp.PushActiveCall(33791870u); Funcs.FUN_0205E780(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791870u)) return;
        L7:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33791840u, 1, true) + CPUTiming.FetchCycles(33791872u, 2, true);
            {
                // The method returns 0 in R0.
                uint result = 0;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // Releases the 16-byte record so SP points back at the six saved words.
            ctx.R13 = (ctx.R13 + 16u);
            uint retSP_1 = ctx.R13;
            uint retPC_6 = retSP_1;
            // POP {R3-R7, PC}: registers come back from the same slots the prologue wrote.
            ctx.R3 = Memory.Read32(retPC_6);
            ctx.R4 = Memory.Read32(retPC_6 + 4);
            ctx.R5 = Memory.Read32(retPC_6 + 8);
            ctx.R6 = Memory.Read32(retPC_6 + 12);
            ctx.R7 = Memory.Read32(retPC_6 + 16);
            // The saved LR becomes the return target.
            uint retPC_7 = Memory.Read32(retPC_6 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retPC_6, 6, false);
            ctx.R13 = (retSP_1 + 24u);
            // Call return: POP PC/BX LR
            Scheduler.Cycles += CPUTiming.JumpCycles(retPC_7, (retPC_7 & 1u) != 0);
            // A popped address differing from the entry LR means the stack was rewritten, so
            // control is redirected instead of returning normally.
            if ((retPC_7 & ~1u) != returnAddr)
            {
                switch (retPC_7 & ~1u)
                {
                    // These are the addresses of L3, L4 and L5 in this method; they are reachable
                    // directly.
                    case 33791842: goto L3;
                    case 33791850: goto L4;
                    case 33791854: goto L5;
                    default:
                        // Any other address inside this method's own range has no label to resume
                        // at, so it raises a jump error.
                        if ((retPC_7 & ~1u) >= 0x02039F3Au && (retPC_7 & ~1u) <= 0x02039F83u)
                            throw Recomp.JumpError("FUN_02039F38", 33791874u, retPC_7);
                        {
                            // Addresses outside the method are run through IndirectJump, then
                            // TailJump continues toward the original caller's return address.
                            uint tailReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, retPC_7);
                            Recomp.TailJump(ctx, tailReturn, returnAddr);
                        }
                        break;
                }
            }
            // Restore CPSR.T from the return address (BX Rs) -- returns back to Thumb
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retPC_7 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object pointer in R0 and keeps it in R4. It writes a constant into the object's
        /// first word, calls helpers on several of its fields, and returns the same pointer in R0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void FUN_02039F84(RecompContext ctx)
        {
            Recomp.NoteEntry(33791876u);
            uint returnAddr = ctx.R14 & ~1u;
            // BL return handling for unwind recovery
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33791890u)) goto L0;
                if (Recomp.TakePendingResume(33791898u)) goto L1;
                if (Recomp.TakePendingResume(33791910u)) goto L2;
                if (Recomp.TakePendingResume(33791916u)) goto L3;
                if (Recomp.TakePendingResume(33791922u)) goto L4;
                if (Recomp.TakePendingResume(33791930u)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33791872u, 7, true);
            Recomp.NoteBlock(ctx, 33791876u);
            if ((ulong)Scheduler.Cycles >= (ulong)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33791876);
            uint spBefore = ctx.R13;
            // PUSH {R4, LR}: two words, R4 below LR.
            uint spBeforeFold = spBefore - 8u;
            Memory.Write32(spBeforeFold, ctx.R4);
            Memory.Write32(spBeforeFold + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spBeforeFold, 2, true);
            ctx.R13 = spBefore - 8u;
            {
                uint a = ctx.R0, b = 0; uint result = a + b;
                ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                // R4 holds the object pointer for the whole method.
                ctx.R4 = result;
            }
            // Charges the load of the literal word at 0x02039FC0, which supplies the constant
            // below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33791936u);
            ctx.R0 = 34587668u; /*0x020FC414*/
            // Stores the address 0x020FC414 into the object's first word.
            Memory.Write32(ctx.R4, ctx.R0);
            {
                // R0 = 0 is the only argument set for FUN_02026FC8; the object stays in R4.
                uint result = 0;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33714120u, true);
            ctx.R14 = 33791891u;
            Recomp.PushActiveCall(33791890u); Funcs.FUN_02026FC8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791890u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791872u, 4, true);
            // Loads the object held at offset 36, then its table, then the table entry at offset
            // 12, and calls that entry with R0 = the held object.
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            uint targetARM_3 = ctx.R1;
            ctx.R14 = 33791899u;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetARM_3, (targetARM_3 & 1u) != 0);
            ctx.R14 = 33791899u;
            Recomp.LookupFunc(targetARM_3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791898u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791872u, 3, true) + CPUTiming.FetchCycles(33791904u, 3, true);
            ctx.R0 = ctx.R4;
            // Arguments: R0 = object + 0x28 (40), R1 = the same held object at +36, R2 = 1.
            ctx.R1 = Loads.Word(ctx.R4 + 36u);
            {
                uint a = ctx.R0, b = 0x28u; uint result = a + b;
                ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            {
                uint result = 1u;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33763508u, true);
            ctx.R14 = 33791911u;
            Recomp.PushActiveCall(33791910u); Funcs.FUN_020330B4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791910u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791904u, 3, true);
            // The word at object offset 4 is passed alone to FUN_0202F6B4.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33748660u, true);
            ctx.R14 = 33791917u;
            Recomp.PushActiveCall(33791916u); Funcs.FUN_0202F6B4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791916u)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791904u, 3, true);
            {
                uint result = 1u;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 33791923u;
            Recomp.PushActiveCall(33791922u); Funcs.FUN_0205E780(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791922u)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791904u, 4, true);
            ctx.R0 = ctx.R4;
            {
                // R0 = object + 8 is the argument to FUN_02023118.
                uint a = ctx.R0, b = 0x8u; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33698072u, true);
            ctx.R14 = 33791931u;
            Recomp.PushActiveCall(33791930u); Funcs.FUN_02023118(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791930u)) return;
        L5:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33791904u, 2, true);
            {
                // Returns the object pointer it was given.
                uint a = ctx.R4, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            uint retSP_1 = ctx.R13;
            uint retPC_3 = retSP_1;
            // POP {R4, PC}: restores R4 and takes the saved LR as the return target.
            ctx.R4 = Memory.Read32(retPC_3);
            uint retPC_4 = Memory.Read32(retPC_3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retPC_3, 2, false);
            ctx.R13 = (retSP_1 + 8u);
            // Call return: POP PC/BX LR
            Scheduler.Cycles += CPUTiming.JumpCycles(retPC_4, (retPC_4 & 1u) != 0);
            if ((retPC_4 & ~1u) != returnAddr)
            {
                switch (retPC_4 & ~1u)
                {
                    // 0x02039F9A is L1, the point just after the indirect call.
                    case 33791898: goto L1;
                    default:
                        // Other addresses inside this method raise a jump error; those outside are
                        // redirected through IndirectJump and TailJump.
                        if ((retPC_4 & ~1u) >= 0x02039F86u && (retPC_4 & ~1u) <= 0x02039FC3u)
                            throw Recomp.JumpError("FUN_02039F84", 33791932u, retPC_4);
                        {
                            uint tailReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, retPC_4);
                            Recomp.TailJump(ctx, tailReturn, returnAddr);
                        }
                        break;
                }
            }
            // Restore CPSR.T from the return address (BX Rs) -- returns back to Thumb
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retPC_4 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Fills the same four-word record as FUN_02039F38 from its argument and FUN_020A532C's
        /// result. It turns FUN_02032D04's result into 1 if it equals 1 and 0 otherwise, passes
        /// that to FUN_0205D618, and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void FUN_02039FC4(RecompContext ctx)
        {
            Recomp.NoteEntry(33791940u);
            uint returnAddr = ctx.R14 & ~1u;
            // BL return handling for unwind recovery
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33791950u)) goto L0;
                if (Recomp.TakePendingResume(33791970u)) goto L1;
                if (Recomp.TakePendingResume(33791976u)) goto L2;
                if (Recomp.TakePendingResume(33791982u)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33791936u, 5, true);
            Recomp.NoteBlock(ctx, 33791940u);
            if ((ulong)Scheduler.Cycles >= (ulong)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33791940);
            uint spBefore = ctx.R13;
            // PUSH {R4, LR} followed by a 16-byte reservation for the local record.
            uint spBeforeFold = spBefore - 8u;
            Memory.Write32(spBeforeFold, ctx.R4);
            Memory.Write32(spBeforeFold + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spBeforeFold, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R13 = (ctx.R13 - 16u);
            {
                uint a = ctx.R0, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                // R4 keeps the argument until the record is filled, then is reused as the flag.
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33791951u;
            Recomp.PushActiveCall(33791950u); Funcs.FUN_020A532C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791950u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791936u, 9, true) + CPUTiming.FetchCycles(33791968u, 1, true);
            // Same record layout: words 0 and 2 hold FUN_020A532C's result, words 1 and 3 hold the
            // argument.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            {
                uint a = ctx.R1, b = 0; uint result = a + b;
                ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // R1 = 0 is the second argument to FUN_02032D04.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            {
                uint result = 0;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                // R4 defaults to 0 and is only set to 1 on the equal branch below.
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33791971u;
            Recomp.PushActiveCall(33791970u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791970u)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791968u, 2, true);
            {
                // Compares FUN_02032D04's result with 1; only Z is needed for the branch.
                uint a = ctx.R0, b = 1u; uint result = a - b;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                // Not equal: R4 stays 0. Example: a result of 2 or 0 passes 0, and a result of 1
                // passes 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(33791976u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33791968u, 1, true);
                ctx.R4 = 1u;
            }
        // Both paths join here; 0x02039FD8 is also the epilogue's redirect target.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33791968u, 3, true);
            {
                uint a = ctx.R4, b = 0; uint result = a + b;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < a; ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // R0 carries the 0 or 1 flag into FUN_0205D618.
            Scheduler.Cycles += CPUTiming.JumpCycles(33936920u, true);
            ctx.R14 = 33791983u;
            Recomp.PushActiveCall(33791982u); Funcs.FUN_0205D618(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33791982u)) return;
        L3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33791968u, 3, true);
            {
                uint result = 0;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                // The method returns 0 in R0.
                ctx.R0 = result;
            }
            // Releases the record, then pops R4 and the saved return address.
            ctx.R13 = (ctx.R13 + 16u);
            uint retSP_1 = ctx.R13;
            uint retPC_3 = retSP_1;
            ctx.R4 = Memory.Read32(retPC_3);
            uint retPC_4 = Memory.Read32(retPC_3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retPC_3, 2, false);
            ctx.R13 = (retSP_1 + 8u);
            // Call return: POP PC/BX LR
            Scheduler.Cycles += CPUTiming.JumpCycles(retPC_4, (retPC_4 & 1u) != 0);
            if ((retPC_4 & ~1u) != returnAddr)
            {
                switch (retPC_4 & ~1u)
                {
                    case 33791976: goto L2;
                    default:
                        // Addresses inside this method other than L2 raise a jump error; those
                        // outside continue through IndirectJump and TailJump.
                        if ((retPC_4 & ~1u) >= 0x02039FC6u && (retPC_4 & ~1u) <= 0x02039FF3u)
                            throw Recomp.JumpError("FUN_02039FC4", 33791986u, retPC_4);
                        {
                            uint tailReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, retPC_4);
                            Recomp.TailJump(ctx, tailReturn, returnAddr);
                        }
                        break;
                }
            }
            // Restore CPSR.T from the return address (BX Rs) -- returns back to Thumb
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retPC_4 & 1u) << 5), 0xFF);
        }
    }
}
