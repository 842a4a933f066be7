/*
 * Emulates two Thumb routines that work on a table of 288-byte records, whose base address is the
 * word at 0x021A752C + 0x14, and return 0 or 1 in R0 on their normal paths. FUN_02098BDC takes a
 * record index in R0 and uses a byte of that record to pick a 176-byte entry in a second table.
 * Two flag bytes in that entry decide the next step: either record index+4 goes to FUN_02098C5C,
 * or the record itself goes through a chain of checks (its bit-0 flag at +0x68, an indirect call
 * through a pointer block, FUN_020A3BC8, and finally FUN_02098C5C). FUN_02098C5C tests the same
 * bit-0 flag and compares a signed halfword at +0x96 with FUN_020C4998's result. Both methods keep
 * the emulated stack, registers, flags and cycle count in step: each entry charges fetch cycles
 * and may service events, each direct call records a resume point, and each POP either returns to
 * the caller or dispatches the popped address as a jump.
 */
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS0649 // Field never assigned to

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a record index in R0 and returns 1 or FUN_02098C5C's result in R0. Entry bytes at
        /// offsets 0 and 1 that are nonzero and zero send record index+4 to FUN_02098C5C. Any other
        /// pair runs the checks from L_02098C14 on record R0: a clear bit 0 at +0x68, a zero from
        /// the indirect call, or a nonzero from FUN_020A3BC8 each return 1, and only a zero from
        /// FUN_020A3BC8 leads to FUN_02098C5C. R4 holds index*288 and R5 the record address through
        /// these steps.
        /// </summary>
        public static void FUN_02098BDC(RecompContext ctx)
        {
            Recomp.NoteEntry(34180060);
            // The link register at entry with the Thumb bit cleared; each POP compares the popped
            // return address with it to tell an ordinary return to the caller from a jump that has
            // to be dispatched.
            var execStateLow = ctx.R14 & ~(uint)1;
            // Single entry unit. Resume-aware: re-entry lands at a recorded resume point
            // inside (e.g. after a join), not at the entry below.
            if (Recomp.HasPendingResume)
            {
                // Resume addresses are tried in order and the first one taken wins; each is a
                // label just after a call or a branch target, so the registers and stack frame set
                // up by earlier instructions are expected to be in ctx already.
                if (Recomp.TakePendingResume(0x02098C12))
                {
                    goto L_02098C12;
                }
                if (Recomp.TakePendingResume(0x02098C14))
                {
                    goto L_02098C14;
                }
                if (Recomp.TakePendingResume(0x02098C22))
                {
                    goto L_02098C22;
                }
                if (Recomp.TakePendingResume(0x02098C24))
                {
                    goto L_02098C24;
                }
                if (Recomp.TakePendingResume(0x02098C30))
                {
                    goto L_02098C30;
                }
                if (Recomp.TakePendingResume(0x02098C3E))
                {
                    goto L_02098C3E;
                }
                if (Recomp.TakePendingResume(0x02098C42))
                {
                    goto L_02098C42;
                }
                if (Recomp.TakePendingResume(0x02098C46))
                {
                    goto L_02098C46;
                }
                if (Recomp.TakePendingResume(0x02098C4E))
                {
                    goto L_02098C4E;
                }
            }
            // Charges instruction fetch for the run up to the first branch; the arguments are a
            // 32-byte-aligned address and an instruction count: 2 Thumb instructions at
            // 0x02098BDC-0x02098BDE plus 15 from 0x02098BE0 to 0x02098BFC.
            Scheduler.Cycles += CPUTiming.FetchCycles(34180032, 2, thumb: true) + CPUTiming.FetchCycles(34180064, 15, thumb: true);
            // Runtime cycle counting
            Recomp.NoteBlock(ctx, 34180060);
            // Events are serviced only once the cycle total reaches Scheduler.NextEvent, and
            // before the PUSH, so a handler sees the registers as they were at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34180060);
            }
            // PUSH {r4-r6,r14}
            {
                // Stores R4, R5, R6 and R14 at ascending addresses below SP, lowest register at
                // the lowest address, then lowers SP by 16; each of the three POPs below reads
                // them back in the same order.
                uint sp = ctx.R13;
                uint startAddress = sp - 16;
                Memory.Write32(startAddress + 0, ctx.R4);
                Memory.Write32(startAddress + 4, ctx.R5);
                Memory.Write32(startAddress + 8, ctx.R6);
                Memory.Write32(startAddress + 12, ctx.R14);
                // The four word stores form one sequential run, so the amount
                // CPUTiming.SequentialSaving returns for 4 words is taken off the cycle total.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 4, true);
                ctx.R13 = sp - 16;
            }
            
            // Charges a word read at 0x02098C50 for loading the constant 0x021A752C below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34180176);
            // LDR r1, =0x021A752C
            ctx.R1 = 35288364u;
            // MOV r6, #0x12
            ctx.R6 = 18u;
            // LSL r6, r6, #0x4
            ctx.R6 = ctx.R6 << (int)(4 & 0x1F);
            // MOV r4, r0
            ctx.R4 = ctx.R0;
            
            // LDR r3, [r1, #0x14]
            ctx.R3 = Loads.Word(ctx.R1 + 20u);
            // MUL r4, r6, r4
            uint _rhs_mul_369902246_369902232 = ctx.R4;
            // R4 becomes index*288 (R6 is 0x12<<4 = 288), the byte offset of the record; for index
            // 2, R4 = 576 and R5 below is the table base plus 576. R4 is not changed again before
            // the final POP, so later steps can rebuild the record address from it.
            ctx.R4 = (uint)(ctx.R6 * _rhs_mul_369902246_369902232);
            // ADD r5, r3, r4
            ctx.R5 = (uint)(ctx.R3 + ctx.R4);
            // ADD r1, r5, #0x6d
            ctx.R1 = (uint)(ctx.R5 + 109u);
            // Reads the byte at record offset 0x6D, which selects an entry in a second table of
            // 176-byte entries.
            ctx.R1 = Memory.Read8(ctx.R1);
            // MOV r2, #0xb0
            ctx.R2 = 176u;
            // MUL r2, r1, r2
            uint _rhs_mul_369902269_369902255 = ctx.R2;
            // R2 = byte*176, the entry's offset; a byte of 3 gives 528, so the loads below read
            // 0x021A5EF5+528 and 0x021A5EF4+528, offsets 1 and 0 of that entry.
            ctx.R2 = (uint)(ctx.R1 * _rhs_mul_369902269_369902255);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34180180);
            // LDR r1, =0x021A5EF5
            ctx.R1 = 35282677u;
            // LDRB r1, [r1, +r2]
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
            // A nonzero byte at entry offset 1 skips straight to the record checks at L_02098C14.
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C14, thumb: true);
                goto L_02098C14;
            }
            // Fetch cost for the taken-not path: 1 instruction left in the block at 0x02098BE0 and
            // 3 from 0x02098C00.
            Scheduler.Cycles += CPUTiming.FetchCycles(34180064, 1, thumb: true) + CPUTiming.FetchCycles(34180096, 3, thumb: true);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34180184);
            // LDR r1, =0x021A5EF4
            ctx.R1 = 35282676u;
            // LDRB r1, [r1, +r2]
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
            // Reached only with offset 1 equal to zero; a zero at offset 0 as well also goes to
            // L_02098C14, so only the pair (offset 0 nonzero, offset 1 zero) falls through to the
            // call below.
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C14, thumb: true);
                goto L_02098C14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34180096, 6, thumb: true);
            // ADD r0, #0x4
            ctx.R0 = ctx.R0 + 4u;
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // MUL r1, r6, r1
            uint _rhs_mul_369902310_369902296 = ctx.R1;
            // R0 is now index+4, so R1 is (index+4)*288 and the sum below is the record four slots
            // on, 1152 bytes past R5; for index 2 that is offset 1728 from the table base.
            ctx.R1 = (uint)(ctx.R6 * _rhs_mul_369902310_369902296);
            {
                // ADD r0, r3, r1
                uint lhs = ctx.R3;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                // C is the unsigned carry out, found as the sum wrapping below lhs; V is set when
                // the result's sign differs from the signs of both operands.
                ctx.C = result < lhs;
                ctx.V = (((int)(lhs ^ result) & (int)(rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C5C, thumb: true);
            // BL FUN_02098c5c
            ctx.R14 = 0x02098C13u;
            // Call stack: this call returns into L_02098C12
            Recomp.PushActiveCall(0x02098C12u);
            // The POP below restores only R4-R6, so FUN_02098C5C's R0 becomes this method's
            // result.
            Funcs.FUN_02098C5C(ctx);
            Recomp.PopActiveCall();
            // When the call ends by unwinding, this method returns at once unless the runtime
            // accepts 0x02098C12 as the place to continue, in which case execution goes on at the
            // label just below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098C12))
            {
                return;
            }
            L_02098C12:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180096, 1, thumb: true);
            // POP {r4-r6,r15}
            {
                // Restores R4-R6 from the frame saved on entry and reads the saved R14 as the
                // return address; SP goes back up by 16 to its value at entry.
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                ctx.R5 = Memory.Read32(startAddress + 4);
                ctx.R6 = Memory.Read32(startAddress + 8);
                uint retAddr = Memory.Read32(startAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                // The return address normally equals the entry link register, leaving only the
                // CPSR update; any other value is dispatched as a jump.
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    // Popped addresses that match a label inside this method continue there; the
                    // split at 34180132 (0x02098C24) only divides the labels between two switches.
                    if (_pcMask <= 34180132u) switch (_pcMask)
                    {
                        case 34180116: goto L_02098C14;
                        case 34180130: goto L_02098C22;
                        case 34180132: goto L_02098C24;
                    }
                    else switch (_pcMask)
                    {
                        case 34180144: goto L_02098C30;
                        case 34180162: goto L_02098C42;
                        case 34180166: goto L_02098C46;
                    }
                    // Unsigned subtraction turns addresses below 34180062 into large values, so
                    // one comparison accepts 34180062 to 34180187, one byte below FUN_02098C5C's
                    // entry at 34180188. An address in that range with no label throws, and the
                    // third argument, 34180114 (0x02098C12), is the address of this POP.
                    if ((retAddr & ~(uint)1) - (uint)(34180062) < (uint)126)
                    {
                        throw Recomp.JumpError("FUN_02098BDC", 34180114, retAddr);
                    }
                    // Addresses outside the method go to Recomp.IndirectJump, and Recomp.TailJump
                    // then gets the current R14 and this entry's execStateLow.
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                // This copies bit 0 of the return address into CPSR bit 5 (T), and the mask leaves
                // every other CPSR bit as it was.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
            return;
            // Record checks start here: LSL then LSR by 31 keeps only bit 0 of the word at record
            // offset 0x68, so a word of 5 becomes 0x80000000 after the shift left and 1 after the
            // shift right.
            L_02098C14:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180096, 5, thumb: true);
            // LDR r0, [r5, #0x68]
            ctx.R0 = Loads.Word(ctx.R5 + 104u);
            // LSL r0, r0, #0x1f
            ctx.R0 = ctx.R0 << (int)(31 & 0x1F);
            // LSR r0, r0, #0x1f
            ctx.R0 = ctx.R0 >> (int)(31 & 0x1F);
            
            {
                // CMP r0, #0x1
                uint result = ctx.R0 - 1u;
                // Only Z is computed because the branch below is the only reader of this
                // comparison.
                ctx.Z = result == 0u;
            }
            
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C22, thumb: true);
                goto L_02098C22;
            }
            // Bit 0 was set, so R0 becomes 1; the clear case sets 0 at L_02098C22, and both paths
            // meet at L_02098C24.
            Scheduler.Cycles += CPUTiming.FetchCycles(34180096, 1, thumb: true) + CPUTiming.FetchCycles(34180128, 1, thumb: true);
            // MOV r0, #0x1
            ctx.R0 = 1u;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C24, thumb: true);
            goto L_02098C24;
            L_02098C22:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 1, thumb: true);
            // MOV r0, #0x0
            ctx.R0 = 0u;
            L_02098C24:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 2, thumb: true);
            {
                // CMP r0, #0x0
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                // Comparing with 0 always sets C and clears V, since the result equals lhs; only Z
                // is tested below.
                ctx.V = (((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0);
            }
            
            // A clear bit 0 ends the method with R0 = 1 through L_02098C42.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C42, thumb: true);
                goto L_02098C42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 4, thumb: true);
            {
                // ADD r0, r5, #0x0
                uint lhs = ctx.R5;
                uint rhs = 0u;
                // Adding 0 copies the record address from R5 into R0 as the argument of the
                // indirect call; the flags it sets are overwritten before any branch reads them.
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (((int)(lhs ^ result) & (int)(rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            
            // LDR r1, [r0, #0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            // LDR r1, [r1, #0x14]
            ctx.R1 = Loads.Word(ctx.R1 + 20u);
            
            // BLX r1
            uint target = ctx.R1;
            // The call target is the word 0x14 bytes into the block whose address is the record's
            // first word; its bit 0 selects Thumb or ARM timing, and R14 is set to 0x02098C31, the
            // return address with bit 0 set for Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            ctx.R14 = 0x02098C31u;
            // The target is known only at run time, so its method is found with Recomp.LookupFunc;
            // on unwinding, the resume point 0x02098C30 is tried as for the direct calls.
            Recomp.LookupFunc(target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098C30))
            {
                return;
            }
            L_02098C30:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 2, thumb: true);
            {
                // CMP r0, #0x0
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0);
            }
            
            // A zero result from the indirect call returns 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C42, thumb: true);
                goto L_02098C42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 5, thumb: true);
            // The record address is rebuilt from the base word, read again, plus R4 rather than
            // from R3, which the call in between may have changed; R5 is also set to the constant,
            // and L_02098C46 reads the base through it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34180176);
            // LDR r5, =0x021A752C
            ctx.R5 = 35288364u;
            // LDR r0, [r5, #0x14]
            ctx.R0 = Loads.Word(ctx.R5 + 20u);
            {
                // ADD r0, r0, r4
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (((int)(lhs ^ result) & (int)(rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3BC8, thumb: true);
            // BL FUN_020a3bc8
            ctx.R14 = 0x02098C3Fu;
            // Call stack: this call returns into L_02098C3E
            Recomp.PushActiveCall(0x02098C3Eu);
            // FUN_020A3BC8 gets the record address in R0; a nonzero result returns 1 and a zero
            // sends the record to FUN_02098C5C at L_02098C46.
            Funcs.FUN_020A3BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098C3E))
            {
                return;
            }
            L_02098C3E:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180128, 1, thumb: true) + CPUTiming.FetchCycles(34180160, 1, thumb: true);
            {
                // CMP r0, #0x0
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0);
            }
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C46, thumb: true);
                goto L_02098C46;
            }
            // Shared exit for every path that answers 1: R0 = 1 with N and Z updated, then the
            // same POP and return-address dispatch as above.
            L_02098C42:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180160, 2, thumb: true);
            {
                // MOV r0, #0x1
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            {
                // POP {r4-r6,r15}
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                ctx.R5 = Memory.Read32(startAddress + 4);
                ctx.R6 = Memory.Read32(startAddress + 8);
                uint retAddr = Memory.Read32(startAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    if (_pcMask <= 34180132u) switch (_pcMask)
                    {
                        case 34180116: goto L_02098C14;
                        case 34180130: goto L_02098C22;
                        case 34180132: goto L_02098C24;
                    }
                    else switch (_pcMask)
                    {
                        case 34180144: goto L_02098C30;
                        case 34180162: goto L_02098C42;
                        case 34180166: goto L_02098C46;
                    }
                    if ((retAddr & ~(uint)1) - (uint)(34180062) < (uint)126)
                    {
                        // Same range check as the first POP; the third argument, 34180164
                        // (0x02098C44), is the address of this POP.
                        throw Recomp.JumpError("FUN_02098BDC", 34180164, retAddr);
                    }
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
            return;
            // Rebuilds the record address from the base word and R4 once more and passes it to
            // FUN_02098C5C.
            L_02098C46:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180160, 4, thumb: true);
            // LDR r0, [r5, #0x14]
            ctx.R0 = Loads.Word(ctx.R5 + 20u);
            {
                // ADD r0, r0, r4
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (((int)(lhs ^ result) & (int)(rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C5C, thumb: true);
            // BL FUN_02098c5c
            ctx.R14 = 0x02098C4Fu;
            // Call stack: this call returns into L_02098C4E
            Recomp.PushActiveCall(0x02098C4Eu);
            Funcs.FUN_02098C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098C4E))
            {
                return;
            }
            // Returns FUN_02098C5C's R0 unchanged; this POP reports 34180174 (0x02098C4E) if its
            // return address falls inside the method with no label.
            L_02098C4E:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180160, 1, thumb: true);
            // POP {r4-r6,r15}
            {
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                ctx.R5 = Memory.Read32(startAddress + 4);
                ctx.R6 = Memory.Read32(startAddress + 8);
                uint retAddr = Memory.Read32(startAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    if (_pcMask <= 34180132u) switch (_pcMask)
                    {
                        case 34180116: goto L_02098C14;
                        case 34180130: goto L_02098C22;
                        case 34180132: goto L_02098C24;
                    }
                    else switch (_pcMask)
                    {
                        case 34180144: goto L_02098C30;
                        case 34180162: goto L_02098C42;
                        case 34180166: goto L_02098C46;
                    }
                    if ((retAddr & ~(uint)1) - (uint)(34180062) < (uint)126)
                    {
                        throw Recomp.JumpError("FUN_02098BDC", 34180174, retAddr);
                    }
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
        }

        /// <summary>
        /// Takes a record address in R0 and returns 1 in R0 when bit 0 of the word at offset 0x68
        /// is clear. When that bit is set, it returns 1 if the signed halfword at offset 0x96
        /// equals FUN_020C4998's result for the same record, and 0 otherwise. Only R4 and R14 are
        /// saved, and R4 holds the record address across the call.
        /// </summary>
        public static void FUN_02098C5C(RecompContext ctx)
        {
            Recomp.NoteEntry(34180188);
            // Entry link register without the Thumb bit, compared with each popped return address
            // as in FUN_02098BDC.
            var execStateLow = ctx.R14 & ~(uint)1;
            // Single entry unit. Resume-aware: re-entry lands at a recorded resume point
            // inside (e.g. after a join), not at the entry below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02098C6E))
                {
                    goto L_02098C6E;
                }
                if (Recomp.TakePendingResume(0x02098C70))
                {
                    goto L_02098C70;
                }
                if (Recomp.TakePendingResume(0x02098C7A))
                {
                    goto L_02098C7A;
                }
                if (Recomp.TakePendingResume(0x02098C86))
                {
                    goto L_02098C86;
                }
                if (Recomp.TakePendingResume(0x02098C8A))
                {
                    goto L_02098C8A;
                }
            }
            // Fetch cost for 2 instructions at 0x02098C5C-0x02098C5E and 5 from 0x02098C60 up to
            // the first conditional branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(34180160, 2, thumb: true) + CPUTiming.FetchCycles(34180192, 5, thumb: true);
            // Runtime cycle counting
            Recomp.NoteBlock(ctx, 34180188);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34180188);
            }
            // PUSH {r4,r14}
            {
                // Saves R4 and the return address in an 8-byte frame; every exit below reads them
                // back and raises SP by 8.
                uint sp = ctx.R13;
                uint startAddress = sp - 8;
                Memory.Write32(startAddress + 0, ctx.R4);
                Memory.Write32(startAddress + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 2, true);
                ctx.R13 = sp - 8;
            }
            
            // MOV r4, r0
            ctx.R4 = ctx.R0;
            
            // LDR r0, [r4, #0x68]
            ctx.R0 = Loads.Word(ctx.R4 + 104u);
            // LSL r0, r0, #0x1f
            ctx.R0 = ctx.R0 << (int)(31 & 0x1F);
            // LSR r0, r0, #0x1f
            ctx.R0 = ctx.R0 >> (int)(31 & 0x1F);
            
            {
                // CMP r0, #0x1
                uint result = ctx.R0 - 1u;
                ctx.Z = result == 0u;
            }
            
            // Same bit-0 test as in FUN_02098BDC; R0 ends up 1 for a set bit and 0 for a clear one
            // when the paths meet at L_02098C70.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C6E, thumb: true);
                goto L_02098C6E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34180192, 2, thumb: true);
            // MOV r0, #0x1
            ctx.R0 = 1u;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C70, thumb: true);
            goto L_02098C70;
            L_02098C6E:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180192, 1, thumb: true);
            // MOV r0, #0x0
            ctx.R0 = 0u;
            L_02098C70:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180192, 2, thumb: true);
            {
                // CMP r0, #0x0
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0);
            }
            
            // A clear bit reaches L_02098C8A and returns 1 without calling FUN_020C4998.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C8A, thumb: true);
                goto L_02098C8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34180192, 3, thumb: true);
            {
                // ADD r0, r4, #0x0
                uint lhs = ctx.R4;
                uint rhs = 0u;
                // Copies the record address into R0 as FUN_020C4998's argument; R4 still holds it
                // after the call for the halfword load.
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (((int)(lhs ^ result) & (int)(rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4998, thumb: true);
            // BL FUN_020c4998
            ctx.R14 = 0x02098C7Bu;
            // Call stack: this call returns into L_02098C7A
            Recomp.PushActiveCall(0x02098C7Au);
            Funcs.FUN_020C4998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098C7A))
            {
                return;
            }
            L_02098C7A:
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34180192, 3, thumb: true) + CPUTiming.FetchCycles(34180224, 1, thumb: true);
            // MOV r1, #0x96
            ctx.R1 = 150u;
            // LDRSH r1, [r4, +r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            {
                // CMP r1, r0
                uint lhs = ctx.R1;
                // R1 is the halfword at record offset 0x96, sign-extended to 32 bits, so 0xFFFF
                // becomes 0xFFFFFFFF and matches only a result of 0xFFFFFFFF, while 0x7FFF stays
                // 0x7FFF.
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0);
            }
            
            // Unequal values return 0 at L_02098C86; equal ones fall through and return 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098C86, thumb: true);
                goto L_02098C86;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180224, 2, thumb: true);
            {
                // MOV r0, #0x1
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            {
                // POP {r4,r15}
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                uint retAddr = Memory.Read32(startAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    // Labels inside this method continue there. The range check below covers
                    // 34180190 to 34180237, and the third argument of each JumpError is the
                    // address of its POP: 34180228 (0x02098C84), 34180232 (0x02098C88) or 34180236
                    // (0x02098C8C).
                    if (_pcMask <= 34180208u) switch (_pcMask)
                    {
                        case 34180206: goto L_02098C6E;
                        case 34180208: goto L_02098C70;
                    }
                    else switch (_pcMask)
                    {
                        case 34180230: goto L_02098C86;
                        case 34180234: goto L_02098C8A;
                    }
                    if ((retAddr & ~(uint)1) - (uint)(34180190) < (uint)48)
                    {
                        throw Recomp.JumpError("FUN_02098C5C", 34180228, retAddr);
                    }
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
            return;
            // The only exit that returns 0: the halfword and FUN_020C4998's result differ.
            L_02098C86:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180224, 2, thumb: true);
            {
                // MOV r0, #0x0
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            {
                // POP {r4,r15}
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                uint retAddr = Memory.Read32(startAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    if (_pcMask <= 34180208u) switch (_pcMask)
                    {
                        case 34180206: goto L_02098C6E;
                        case 34180208: goto L_02098C70;
                    }
                    else switch (_pcMask)
                    {
                        case 34180230: goto L_02098C86;
                        case 34180234: goto L_02098C8A;
                    }
                    if ((retAddr & ~(uint)1) - (uint)(34180190) < (uint)48)
                    {
                        throw Recomp.JumpError("FUN_02098C5C", 34180232, retAddr);
                    }
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
            return;
            // Reached when bit 0 at offset 0x68 is clear; it returns 1, like the case where the
            // values match.
            L_02098C8A:
            
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34180224, 2, thumb: true);
            {
                // MOV r0, #0x1
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
            }
            {
                // POP {r4,r15}
                uint sp = ctx.R13;
                uint startAddress = sp;
                ctx.R4 = Memory.Read32(startAddress + 0);
                uint retAddr = Memory.Read32(startAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startAddress, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(
                    retAddr,
                    (retAddr & 1) != 0);
                if ((retAddr & ~(uint)1) != execStateLow)
                {
                    uint _pcMask = retAddr & ~(uint)1;
                    if (_pcMask <= 34180208u) switch (_pcMask)
                    {
                        case 34180206: goto L_02098C6E;
                        case 34180208: goto L_02098C70;
                    }
                    else switch (_pcMask)
                    {
                        case 34180230: goto L_02098C86;
                        case 34180234: goto L_02098C8A;
                    }
                    if ((retAddr & ~(uint)1) - (uint)(34180190) < (uint)48)
                    {
                        throw Recomp.JumpError("FUN_02098C5C", 34180236, retAddr);
                    }
                    var retLinkLow = ctx.R14;
                    Recomp.IndirectJump(ctx, retAddr);
                    Recomp.TailJump(ctx, retLinkLow, execStateLow);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retAddr & 1u) << 5), 0xFFu);
            }
        }
    }
}
