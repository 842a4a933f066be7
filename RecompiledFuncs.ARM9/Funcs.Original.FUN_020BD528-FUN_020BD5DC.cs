/*
 * Six routines operate on an emulated ARM register context. Each one first adds estimated cycles
 * to Scheduler.Cycles and handles any events that have come due. Four of them push registers on
 * the emulated stack, call other routines, work on fixed addresses or on the structure whose
 * address is stored at 0x021A9B08, and then pop a return address and leave through it. The other
 * two load that stored word into R0 and tail-jump to a fixed Thumb address. Each outgoing call is
 * wrapped in PushActiveCall and PopActiveCall. A pending resume at entry jumps straight to the
 * label after the matching call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_020BCB6C. Then, when the word at 0x021A9B08 is non-zero, it stores 1 at offset
        /// 0x80C from that word.
        /// </summary>
        public static void FUN_020BD528(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD528);
            // Keeps the caller's return address with the Thumb bit cleared. The epilogue compares
            // the popped address against it to tell a plain return from a jump somewhere else.
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            // On re-entry during unwinding, each address matches the one recorded by
            // PushActiveCall. Control therefore skips the prologue and continues right after that
            // call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BD52E))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BD53C))
                    goto resume_2;
            }
            // Charges the fetch cost of the opening instructions, then runs HandleEvents once the
            // cycle count reaches Scheduler.NextEvent. This happens before the stack is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD520, 3, true); Recomp.NoteBlock(ctx, 0x020BD528); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD528);
            uint __stackPointer = ctx.R13;
            // Two words go below SP, with R3 at the lower address and R14 above it. SP is lowered
            // only after both stores, so the epilogue's pop reads them back in the same order.
            uint __pushBase = __stackPointer - 0x8;
            Memory.Write32(__pushBase, ctx.R3);
            Memory.Write32(__pushBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushBase, 2, true);
            ctx.R13 = __stackPointer - 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCB6C, true);
            // The address after the call, with bit 0 set, so a return through R14 stays in Thumb
            // state. Its even part, 0x020BD52E, is the key used by TryResumeAt and
            // TakePendingResume.
            ctx.R14 = 0x020BD52F;
            // If the callee is unwinding and this frame cannot resume at 0x020BD52E, the method
            // returns at once. The pushed words stay on the emulated stack.
            Recomp.PushActiveCall(0x020BD52E); Funcs.FUN_020BCB6C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BD52E)) return;
            resume_0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD520, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD540);
            ctx.R0 = 0x021A9B08;
            ctx.R2 = Loads.Word(ctx.R0);
            uint __cmpLeft = ctx.R2;
            uint __cmpRight = 0;
            // Subtracts zero to set the flags as a compare does: C is always set and V always
            // clear. Only Z picks the branch.
            uint __cmpResult = __cmpLeft - __cmpRight;
            ctx.N = (int)__cmpResult < 0;
            ctx.Z = __cmpResult == 0;
            ctx.C = __cmpLeft >= __cmpRight;
            ctx.V = (int)((__cmpLeft ^ __cmpRight) & (__cmpLeft ^ __cmpResult)) < 0;
            // A zero word at 0x021A9B08 skips the store and goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD53C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD520, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD544);
                ctx.R0 = 0x80C;
                uint __movValue = 1;
                ctx.N = (int)__movValue < 0;
                ctx.Z = __movValue == 0;
                ctx.R1 = __movValue;
                // Writes 1 at the pointer plus 0x80C. For example, a pointer of 0x02200000 gives
                // the address 0x0220080C.
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            }
            resume_2:
            uint __returnAddress;
            // Pops R3 and the return address, then raises SP by 8. The loop repeats only when the
            // popped address points back into this routine's epilogue.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD520, 1, true);
                uint __popStackPointer = ctx.R13;
                uint __popBase = __popStackPointer;
                ctx.R3 = Memory.Read32(__popBase);
                __returnAddress = Memory.Read32(__popBase + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__popBase, 2, false);
                ctx.R13 = __popStackPointer + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1u) != 0);
                if (((__returnAddress & ~1u)) != __procedureEntryAddress)
                {
                    // A popped address equal to the resume_2 point means "run the epilogue again".
                    // The next pass pops the next two stack words.
                    if (((__returnAddress & ~1u)) == 0x020BD53C)
                        continue;
                    // Any other address inside this routine cannot be entered by a jump, so it
                    // raises JumpError.
                    if (((__returnAddress & ~1u)) is >= 0x020BD52A and <= 0x020BD547)
                        throw Recomp.JumpError("FUN_020BD528", 0x020BD53C, __returnAddress);
                    var __retAddr = ctx.R14;
                    // An outside address is reached through IndirectJump. TailJump then gets the
                    // R14 value read before that jump, together with the entry address.
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5, so the instruction-set state
            // follows the return address's Thumb bit.
            ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((__returnAddress & 0b1U) << 5), 255);
        }

        /// <summary>
        /// Updates bit 4 and byte 9 of the block at 0x021A9B08. When R1 is non-zero, it also calls
        /// FUN_020BD47C and copies two words it gets back into the pointed-to structure. It always
        /// returns with R0 = 0.
        /// </summary>
        public static void FUN_020BD548(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD548);
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BD568))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BD586))
                    goto resume_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD540, 12, true); Recomp.NoteBlock(ctx, 0x020BD548); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD548);
            uint __stackPointer = ctx.R13;
            // Pushes R2, R3, R4 and R14 (16 bytes). The R2 and R3 slots, at SP and SP+4, later
            // serve as the two pointer arguments to the callee.
            uint __pushBase = __stackPointer - 0x10;
            Memory.Write32(__pushBase, ctx.R2);
            Memory.Write32(__pushBase + 4, ctx.R3);
            Memory.Write32(__pushBase + 8, ctx.R4);
            Memory.Write32(__pushBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushBase, 4, true);
            ctx.R13 = __stackPointer - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD58C);
            // R4 holds 0x021A9B08 across the call, and the epilogue pop restores the caller's R4.
            ctx.R4 = 0x021A9B08;
            ctx.R2 = 16;
            ctx.R3 = Loads.Word(ctx.R4 + 4);
            // Clears bit 4 (the value 16) of the word at R4+4.
            ctx.R3 = ctx.R3 & ~ctx.R2;
            ctx.R2 = ctx.R1 << 31;
            // A logical left shift by 31, then right by 27, moves bit 0 of R1 to bit 4. For
            // example, R1 = 3 gives 0x80000000, then 0x10. So the stored word's bit 4 follows R1's
            // low bit.
            ctx.R2 = ctx.R2 >> 27;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R4 + 4, ctx.R2);
            // Only the low byte of R0 is stored, at R4+9.
            Memory.Write8(ctx.R4 + 9, (byte)ctx.R0);
            uint __cmpLeft = ctx.R1;
            uint __cmpRight = 0;
            uint __cmpResult = __cmpLeft - __cmpRight;
            ctx.N = (int)__cmpResult < 0;
            ctx.Z = __cmpResult == 0;
            ctx.C = __cmpLeft >= __cmpRight;
            ctx.V = (int)((__cmpLeft ^ __cmpRight) & (__cmpLeft ^ __cmpResult)) < 0;
            // When R1 is zero, the call and the stores are skipped and control goes to the
            // epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD586, true);
                goto resume_2;
            }
            // R1 = SP+4 and R2 = SP point at the stack slots that held R3 and R2. After the call,
            // those slots are read back.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD560, 4, true); ctx.R1 = ctx.R13 + 4;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD47C, true);
            ctx.R14 = 0x020BD569;
            Recomp.PushActiveCall(0x020BD568); Funcs.FUN_020BD47C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BD568)) return;
            resume_0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD560, 3, true);
            // Reads the pointer again through R4. A zero pointer skips all three stores.
            ctx.R2 = Loads.Word(ctx.R4);
            uint __cmpLeft2 = ctx.R2;
            uint __cmpRight2 = 0;
            uint __cmpResult2 = __cmpLeft2 - __cmpRight2;
            ctx.Z = __cmpResult2 == 0;
            ctx.C = __cmpLeft2 >= __cmpRight2;
            ctx.V = (int)((__cmpLeft2 ^ __cmpRight2) & (__cmpLeft2 ^ __cmpResult2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD586, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD560, 9, true) + CPUTiming.FetchCycles(0x020BD580, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD590);
                ctx.R0 = 0x80C;
                ctx.R1 = 1;
                // Stores 1 at the pointer plus 0x80C, as FUN_020BD528 does.
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                ctx.R0 = 193;
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = Loads.Word(ctx.R4);
                // 193 << 2 gives 772 (0x304). The word taken from SP+4 is stored there.
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R13);
                // The pointer is read again before the second store.
                ctx.R1 = Loads.Word(ctx.R4);
                uint __addLeft = ctx.R0;
                uint __addRight = 4;
                uint __addResult = __addLeft + __addRight;
                ctx.C = __addResult < __addLeft;
                ctx.V = (int)((__addLeft ^ __addResult) & (__addRight ^ __addResult)) < 0;
                ctx.R0 = __addResult;
                // 772 + 4 = 776 (0x308). The word taken from SP is stored at the pointer plus 776.
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            }
            resume_2:
            uint __returnAddress;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD580, 2, true);
                // R0 is set to 0 on every exit path, including the early exit when R1 is zero. N
                // and Z are set as a flag-setting move.
                uint __movValue = 0;
                ctx.N = (int)__movValue < 0;
                ctx.Z = __movValue == 0;
                ctx.R0 = __movValue;
                uint __popStackPointer = ctx.R13;
                uint __popBase = __popStackPointer;
                ctx.R2 = Memory.Read32(__popBase);
                ctx.R3 = Memory.Read32(__popBase + 4);
                ctx.R4 = Memory.Read32(__popBase + 8);
                // The four pops undo the 16-byte push and restore R2, R3 and R4.
                __returnAddress = Memory.Read32(__popBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__popBase, 4, false);
                ctx.R13 = __popStackPointer + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1u) != 0);
                if (((__returnAddress & ~1u)) != __procedureEntryAddress)
                {
                    // A return to the resume_2 point repeats the epilogue on the next 16 bytes of
                    // the stack.
                    if (((__returnAddress & ~1u)) == 0x020BD586)
                        continue;
                    if (((__returnAddress & ~1u)) is >= 0x020BD54A and <= 0x020BD593)
                        throw Recomp.JumpError("FUN_020BD548", 0x020BD588, __returnAddress);
                    var __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((__returnAddress & 0b1U) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_01FF97D0 with R0 = 0x021A9B24, R1 = 0 and R2 = 16. Then, when the word at
        /// 0x021A9B08 is non-zero, it stores 1 at offset 0x80C from it.
        /// </summary>
        public static void FUN_020BD594(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD594);
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BD5A0))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BD5AE))
                    goto resume_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD580, 6, true); Recomp.NoteBlock(ctx, 0x020BD594); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD594);
            uint __stackPointer = ctx.R13;
            uint __pushBase = __stackPointer - 0x8;
            Memory.Write32(__pushBase, ctx.R3);
            Memory.Write32(__pushBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushBase, 2, true);
            ctx.R13 = __stackPointer - 0x8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5B0);
            ctx.R1 = 0x021A9B24;
            ctx.R0 = 0;
            uint __movValue = 16;
            ctx.N = (int)__movValue < 0;
            ctx.Z = __movValue == 0;
            ctx.R2 = __movValue;
            // Charges a flat 2 cycles for this call instead of using JumpCycles.
            Scheduler.Cycles += 2;
            // The address after the call, with bit 0 set, marks the resume point 0x020BD5A0.
            ctx.R14 = 0x020BD5A1;
            Recomp.PushActiveCall(0x020BD5A0); Funcs.FUN_01FF97D0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BD5A0)) return;
            resume_0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5B4);
            ctx.R0 = 0x021A9B08;
            ctx.R2 = Loads.Word(ctx.R0);
            uint __cmpLeft = ctx.R2;
            uint __cmpRight = 0;
            uint __cmpResult = __cmpLeft - __cmpRight;
            ctx.N = (int)__cmpResult < 0;
            ctx.Z = __cmpResult == 0;
            ctx.C = __cmpLeft >= __cmpRight;
            ctx.V = (int)((__cmpLeft ^ __cmpRight) & (__cmpLeft ^ __cmpResult)) < 0;
            // A zero pointer skips the store.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD5AE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5A0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5B8);
                ctx.R0 = 0x80C;
                uint __movValue2 = 1;
                ctx.N = (int)__movValue2 < 0;
                ctx.Z = __movValue2 == 0;
                ctx.R1 = __movValue2;
                // Writes 1 at the pointer plus 0x80C.
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            }
            resume_2:
            uint __returnAddress;
            // The same epilogue as in FUN_020BD528: pop R3 and the return address, then repeat
            // only when the address is the resume_2 point inside this routine.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD5A0, 1, true);
                uint __popStackPointer = ctx.R13;
                uint __popBase = __popStackPointer;
                ctx.R3 = Memory.Read32(__popBase);
                __returnAddress = Memory.Read32(__popBase + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__popBase, 2, false);
                ctx.R13 = __popStackPointer + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1u) != 0);
                if (((__returnAddress & ~1u)) != __procedureEntryAddress)
                {
                    if (((__returnAddress & ~1u)) == 0x020BD5AE)
                        continue;
                    // Other addresses inside this routine raise JumpError. Addresses outside it
                    // are taken through IndirectJump and TailJump.
                    if (((__returnAddress & ~1u)) is >= 0x020BD596 and <= 0x020BD5BB)
                        throw Recomp.JumpError("FUN_020BD594", 0x020BD5AE, __returnAddress);
                    var __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((__returnAddress & 0b1U) << 5), 255);
        }

        /// <summary>
        /// Passes the word stored at 0x021A9B08 in R0 and continues at 0x020BCBC1 without pushing
        /// anything. R14 is left as it was, so the target returns directly to this routine's
        /// caller.
        /// </summary>
        public static void FUN_020BD5BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD5BC);
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5A0, 2, true) + CPUTiming.FetchCycles(0x020BD5C0, 2, true); Recomp.NoteBlock(ctx, 0x020BD5BC); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD5BC);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5C4);
            ctx.R0 = 0x021A9B08;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5C8);
            // Bit 0 is set, so JumpCycles charges a Thumb jump and the target is entered at
            // 0x020BCBC0.
            ctx.R3 = 0x020BCBC1;
            // R0 receives the stored word itself, not its address. The address in R0 is
            // overwritten.
            ctx.R0 = Loads.Word(ctx.R0);
            uint __jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0);
                // Since the target is fixed and lies outside this routine, the JumpError range is
                // never hit here.
                if (((__jumpTarget & ~1u)) != __procedureEntryAddress)
                {
                    if (((__jumpTarget & ~1u)) is >= 0x020BD5BE and <= 0x020BD5CB)
                        throw Recomp.JumpError("FUN_020BD5BC", 0x020BD5C2, __jumpTarget);
                    var __retAddr = ctx.R14;
                    // Control goes to the target through IndirectJump, followed by TailJump with
                    // the R14 read before the jump.
                    Recomp.IndirectJump(ctx, __jumpTarget);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                // The Thumb bit in CPSR is taken from the unchanged R14, meaning the caller's
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((ctx.R14 & 0b1U) << 5), 255);
        }

        /// <summary>
        /// Works the same way as FUN_020BD5BC, but tail-jumps to 0x020BCB19 with the word stored at
        /// 0x021A9B08 in R0.
        /// </summary>
        public static void FUN_020BD5CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD5CC);
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5C0, 4, true); Recomp.NoteBlock(ctx, 0x020BD5CC); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD5CC);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5D4);
            ctx.R0 = 0x021A9B08;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5D8);
            // An odd target, so the jump is charged as Thumb and lands on 0x020BCB18.
            ctx.R3 = 0x020BCB19;
            ctx.R0 = Loads.Word(ctx.R0);
            uint __jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget, (__jumpTarget & 1u) != 0);
                if (((__jumpTarget & ~1u)) != __procedureEntryAddress)
                {
                    if (((__jumpTarget & ~1u)) is >= 0x020BD5CE and <= 0x020BD5DB)
                        throw Recomp.JumpError("FUN_020BD5CC", 0x020BD5D2, __jumpTarget);
                    var __retAddr = ctx.R14;
                    // The callee runs with this routine's R14, so its return goes straight to the
                    // original caller.
                    Recomp.IndirectJump(ctx, __jumpTarget);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((ctx.R14 & 0b1U) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_01FF997C with R0 = 0x021A9B34, R1 = 0 and R2 = 323, then FUN_020BC1D8 with R0
        /// = 0x021A9B0C. It saves and restores R3 and R14 around both calls.
        /// </summary>
        public static void FUN_020BD5DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BD5DC);
            uint __procedureEntryAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BD5E8))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BD5EE))
                    goto resume_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5C0, 2, true) + CPUTiming.FetchCycles(0x020BD5E0, 4, true); Recomp.NoteBlock(ctx, 0x020BD5DC); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BD5DC);
            uint __stackPointer = ctx.R13;
            uint __pushBase = __stackPointer - 0x8;
            Memory.Write32(__pushBase, ctx.R3);
            Memory.Write32(__pushBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushBase, 2, true);
            ctx.R13 = __stackPointer - 0x8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5F0);
            ctx.R0 = 0x021A9B34;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5F4);
            ctx.R2 = 323;
            uint __movValue = 0;
            ctx.N = (int)__movValue < 0;
            ctx.Z = __movValue == 0;
            ctx.R1 = __movValue;
            // A flat 2-cycle charge for the first call, as in FUN_020BD594.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020BD5E9;
            // If unwinding cannot resume here, the method returns before the second call starts.
            Recomp.PushActiveCall(0x020BD5E8); Funcs.FUN_01FF997C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BD5E8)) return;
            resume_0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BD5E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BD5F8);
            // R0 is set fresh for the second call and does not depend on what the first call left
            // there.
            ctx.R0 = 0x021A9B0C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC1D8, true);
            ctx.R14 = 0x020BD5EF;
            // A second resume point, 0x020BD5EE. Re-entry there skips both calls and goes to the
            // epilogue.
            Recomp.PushActiveCall(0x020BD5EE); Funcs.FUN_020BC1D8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BD5EE)) return;
            resume_2: ;
            // The pop has no loop: the routine stores nothing at its own epilogue addresses, so
            // the popped value is either the entry address or an outside target.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BD5E0, 1, true);
            uint __popStackPointer = ctx.R13;
            uint __popBase = __popStackPointer;
            ctx.R3 = Memory.Read32(__popBase);
            uint __returnAddress = Memory.Read32(__popBase + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__popBase, 2, false);
            ctx.R13 = __popStackPointer + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1u) != 0);
                if (((__returnAddress & ~1u)) != __procedureEntryAddress)
                {
                    // A popped address inside this routine raises JumpError, with 0x020BD5EE
                    // reported as the source.
                    if (((__returnAddress & ~1u)) is >= 0x020BD5DE and <= 0x020BD5FB)
                        throw Recomp.JumpError("FUN_020BD5DC", 0x020BD5EE, __returnAddress);
                    var __retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, __returnAddress);
                    Recomp.TailJump(ctx, __retAddr, __procedureEntryAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(0b100000U)) | ((__returnAddress & 0b1U) << 5), 255);
        }
    }
}
