/*
 * Resizes a growable array of 44-byte elements whose three-word header is passed in R0: data
 * pointer at +0, element count at +4 and capacity at +8. R1 holds the requested count, and R2
 * points at a 44-byte element used as the fill value. If the request exceeds capacity, it first
 * calls FUN_020A8BC8 with the old and new byte sizes, then stores the returned pointer and the new
 * capacity. Growing copies the fill element into each new slot and hands the part at offset 8 to
 * FUN_020A46E4. Shrinking passes the offset-8 part of each dropped slot to FUN_020A414C. Every
 * nested call and loop head can suspend and later resume at a labelled address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x020AC9C8
            public static void FUN_020AC9C8(RecompContext ctx) {
                NoteEntry(0x020ac9c8u);
                // Bit 0, the Thumb flag, is cleared so both epilogues can compare a popped return
                // address against this value whatever the instruction set.
                uint return_address = ctx.R14 & ~(uint)0x00000001;
                // On a resume, control jumps straight to the recorded label and skips the
                // prologue. The 24-byte frame pushed before the suspension is reused rather than
                // pushed again.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020ac9deu)) goto LAB_020ac9de;
                    if (TakePendingResume(0x020ac9eeu)) goto LAB_020ac9ee;
                    if (TakePendingResume(0x020ac9f2u)) goto LAB_020ac9f2;
                    if (TakePendingResume(0x020aca02u)) goto LAB_020aca02;
                    if (TakePendingResume(0x020aca1eu)) goto LAB_020aca1e;
                    if (TakePendingResume(0x020aca3au)) goto LAB_020aca3a;
                    if (TakePendingResume(0x020aca40u)) goto LAB_020aca40;
                    if (TakePendingResume(0x020aca48u)) goto LAB_020aca48;
                    if (TakePendingResume(0x020aca4eu)) goto LAB_020aca4e;
                    if (TakePendingResume(0x020aca5cu)) goto LAB_020aca5c;
                    if (TakePendingResume(0x020aca5eu)) goto LAB_020aca5e;
                }
                Cycles += FetchCycles(0x020ac9c0u, 7, true);
                NoteBlock(ctx, 0x020ac9c8u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020ac9c8u);
                // Pushes R3 to R7 and the link register as a 24-byte frame. The R3 slot at the new
                // stack pointer later serves as a scratch word for the grow loop.
                uint for_SP = ctx.R13;
                uint for_addr = for_SP - 24;
                Write32(for_addr, ctx.R3);
                Write32(for_addr + 4, ctx.R4);
                Write32(for_addr + 8, ctx.R5);
                Write32(for_addr + 12, ctx.R6);
                Write32(for_addr + 16, ctx.R7);
                Write32(for_addr + 20, ctx.R14);
                Cycles -= SequentialSaving(for_addr, 6, true); // For an LDM/STM
                ctx.R13 = for_SP - 24;
                // R5 keeps the header, R6 the fill element and R7 the requested count across the
                // nested calls, because these registers were saved in the frame.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R2;
                ctx.R2 = Word(ctx.R5 + 8);
                ctx.R7 = ctx.R1;
                uint capLeft = ctx.R7;
                uint capRight = ctx.R2;
                uint capDiff = capLeft - capRight;
                ctx.Z = capDiff == 0;
                ctx.C = capLeft >= capRight;
                // Reallocation happens only when the request is strictly greater than capacity.
                // Example: with capacity 4, a request of 6 reallocates, while a request of 4 or
                // less skips to the count check at LAB_020ac9f2.
                if (!ctx.C || ctx.Z)
                {
                    Cycles += JumpCycles(0x020ac9f2u, true);
                    goto LAB_020ac9f2;
                }
                Cycles += FetchCycles(0x020ac9c0u, 3, true); // For a conditional jump
                // The new capacity is the requested count itself. The value 4 is used only when
                // that count is zero.
                ctx.R4 = ctx.R7;
                uint sizeTest = ctx.R7;
                ctx.Z = sizeTest == 0;
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020ac9deu, true);
                }
                else
                {
                    Cycles += FetchCycles(0x020ac9c0u, 1, true); // For a conditional jump
                    ctx.R4 = 4;
                }
                LAB_020ac9de:
                Cycles += FetchCycles(0x020ac9c0u, 1, true) + FetchCycles(0x020ac9e0u, 7, true);
                // R2 = R4 + 0 just copies the new capacity while setting flags, and R3 holds the
                // element size used for both byte sizes.
                ctx.R1 = ctx.R2;
                ctx.R3 = 44;
                uint addLeft = ctx.R4;
                uint addRight = 0;
                uint addResult = addLeft + addRight;
                ctx.C = addResult < addLeft;
                ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
                ctx.R2 = addResult;
                ctx.R0 = Word(ctx.R5);
                // Byte sizes are element counts times 44. Growing capacity 4 to 6 passes 176 old
                // bytes in R1 and 264 new bytes in R2, with the old data pointer in R0.
                uint oldBytes = ctx.R3 * ctx.R1;
                ctx.R1 = oldBytes;
                uint newBytes = ctx.R3 * ctx.R2;
                ctx.R2 = newBytes;
                ctx.N = (int)newBytes < 0;
                ctx.Z = newBytes == 0;
                Cycles += JumpCycles(0x020a8bc8u, true);
                // The link value is 0x020ac9ee with bit 0 set, which is the label just after the
                // call, so a suspended callee resumes there.
                ctx.R14 = 34261487 | 1;
                PushActiveCall(34261486u);
                Funcs.FUN_020A8BC8(ctx);
                PopActiveCall();
                // If the callee is unwinding and this function cannot resume at the return label,
                // it returns at once and leaves its frame for the resume path.
                if( IsUnwinding && ! TryResumeAt(0x020ac9eeu) ) return;
                LAB_020ac9ee:
                Cycles += FetchCycles(0x020ac9e0u, 2, true);
                // The returned pointer replaces the data pointer and R4 becomes the recorded
                // capacity.
                Write32(ctx.R5, ctx.R0);
                Write32(ctx.R5 + 8, ctx.R4);
                LAB_020ac9f2:
                Cycles += FetchCycles(0x020ac9e0u, 3, true);
                ctx.R0 = Word(ctx.R5 + 4);
                uint countLeft = ctx.R7;
                uint countRight = ctx.R0;
                uint countDiff = countLeft - countRight;
                ctx.Z = countDiff == 0;
                ctx.C = countLeft >= countRight;
                // A request above the current count means growth. An equal or smaller request goes
                // to the shrink path at LAB_020aca48.
                if (!ctx.C || ctx.Z)
                {
                    Cycles += JumpCycles(0x020aca48u, true);
                    goto LAB_020aca48;
                }
                Cycles += FetchCycles(0x020ac9e0u, 4, true) + FetchCycles(0x020aca00u, 1, true);
                ctx.R0 = ctx.R6;
                // Only the second store lasts: the scratch word at the stack pointer ends up
                // holding the fill element's address plus 8. That address is the source of the
                // offset-8 part for every copy.
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 + 8;
                Write32(ctx.R13, ctx.R0);
                Cycles += JumpCycles(0x020aca40u, true);
                goto LAB_020aca40;
                LAB_020aca02:
                Cycles += FetchCycles(0x020aca00u, 5, true);
                // This is the loop head of the grow path, so scheduler events may be serviced once
                // per new slot.
                NoteBlock(ctx, 0x020aca02u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020aca02u);
                ctx.R0 = 44;
                ctx.R1 = Word(ctx.R5);
                // The slot address is data plus count times 44, which is the first slot past the
                // current end. For example, a count of 2 gives offset 88.
                uint elementOffset = ctx.R2 * ctx.R0;
                ctx.R0 = elementOffset;
                uint elementAddress = ctx.R1 + ctx.R0;
                ctx.Z = elementAddress == 0;
                ctx.R4 = elementAddress;
                // A zero slot address skips the copy, but the count is still incremented.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x020aca3au, true);
                    goto LAB_020aca3a;
                }
                Cycles += FetchCycles(0x020aca00u, 9, true);
                // Words 0 and 4 are copied directly. The offset-8 part goes to FUN_020A46E4, with
                // the destination in R0 and the source, read from the scratch word, in R1.
                ctx.R0 = Word(ctx.R6);
                ctx.R1 = Word(ctx.R13);
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 4);
                Write32(ctx.R4 + 4, ctx.R0);
                ctx.R0 = ctx.R4;
                uint fieldBase = ctx.R0;
                uint fieldOffset = 8;
                uint fieldAddress = fieldBase + fieldOffset;
                ctx.N = (int)fieldAddress < 0;
                ctx.Z = fieldAddress == 0;
                ctx.C = fieldAddress < fieldBase;
                ctx.V = (int)((fieldBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
                ctx.R0 = fieldAddress;
                Cycles += JumpCycles(0x020a46e4u, true);
                ctx.R14 = 34261535 | 1;
                PushActiveCall(34261534u);
                Funcs.FUN_020A46E4(ctx);
                PopActiveCall();
                if( IsUnwinding && ! TryResumeAt(0x020aca1eu) ) return;
                LAB_020aca1e:
                Cycles += FetchCycles(0x020aca00u, 1, true) + FetchCycles(0x020aca20u, 13, true);
                // The seven words at offsets 16 through 40 complete the 44-byte element.
                ctx.R0 = Word(ctx.R6 + 16);
                Write32(ctx.R4 + 16, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 20);
                Write32(ctx.R4 + 20, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 24);
                Write32(ctx.R4 + 24, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 28);
                Write32(ctx.R4 + 28, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 32);
                Write32(ctx.R4 + 32, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 36);
                Write32(ctx.R4 + 36, ctx.R0);
                ctx.R0 = Word(ctx.R6 + 40);
                Write32(ctx.R4 + 40, ctx.R0);
                LAB_020aca3a:
                Cycles += FetchCycles(0x020aca20u, 3, true);
                // The header count is stored after each slot, so during growth it equals the
                // number of slots handled so far.
                ctx.R0 = Word(ctx.R5 + 4);
                ctx.R0 = ctx.R0 + 1;
                Write32(ctx.R5 + 4, ctx.R0);
                LAB_020aca40:
                Cycles += FetchCycles(0x020aca40u, 3, true);
                // The loop runs while the stored count is below the request, using an unsigned
                // compare. On exit the count equals the request and the frame is popped.
                ctx.R2 = Word(ctx.R5 + 4);
                uint growLeft = ctx.R2;
                uint growRight = ctx.R7;
                uint growDiff = growLeft - growRight;
                ctx.N = (int)growDiff < 0;
                ctx.Z = growDiff == 0;
                ctx.C = growLeft >= growRight;
                ctx.V = (int)((growLeft ^ growRight) & (growLeft ^ growDiff)) < 0;
                if (!ctx.C)
                {
                    Cycles += JumpCycles(0x020aca02u, true);
                    goto LAB_020aca02;
                }
                Cycles += 1 + FetchCycles(0x020aca40u, 1, true); // For a conditional jump
                // Restores R3 to R7 and reads the return address from the frame.
                uint pop_SP = ctx.R13;
                uint pop_addr = pop_SP;
                ctx.R3 = Read32(pop_addr);
                ctx.R4 = Read32(pop_addr + 4);
                ctx.R5 = Read32(pop_addr + 8);
                ctx.R6 = Read32(pop_addr + 12);
                ctx.R7 = Read32(pop_addr + 16);
                uint pop_PC = Read32(pop_addr + 20);
                Cycles -= SequentialSaving(pop_addr, 6, false); // For an LDM/STM
                ctx.R13 = pop_SP + 24;
                Cycles += JumpCycles(pop_PC, (pop_PC & 1) != 0);
                // A popped address that differs from the caller's return address is treated as a
                // jump. Labels inside this function are dispatched directly. Other addresses
                // within its 158-byte range raise JumpError. Anything else goes through
                // IndirectJump, followed by TailJump back to the original return address.
                if ((pop_PC & ~(uint)0x00000001) != return_address)
                {
                    switch (pop_PC & ~(uint)0x00000001)
                    {
                        case 0x020ac9deu: goto LAB_020ac9de;
                        case 0x020ac9f2u: goto LAB_020ac9f2;
                        case 0x020aca02u: goto LAB_020aca02;
                        case 0x020aca3au: goto LAB_020aca3a;
                        case 0x020aca40u: goto LAB_020aca40;
                        case 0x020aca48u: goto LAB_020aca48;
                        case 0x020aca4eu: goto LAB_020aca4e;
                        case 0x020aca5eu: goto LAB_020aca5e;
                    }
                    if ((pop_PC & ~(uint)0x00000001) - 0x020ac9cau < 158)
                        throw JumpError("FUN_020AC9C8", 0x020aca46u, pop_PC);
                    uint return0 = ctx.R14;
                    IndirectJump(ctx, pop_PC);
                    TailJump(ctx, return0, return_address);
                }
                // Sets CPSR bit 5 (Thumb) from bit 0 of the return address before returning.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (pop_PC & 1) << 5, 255);
                return;
                LAB_020aca48:
                Cycles += FetchCycles(0x020aca40u, 3, true);
                ctx.R4 = ctx.R7;
                // R4 becomes the first index to drop, and R6 is reused as the element size 44
                // because the fill pointer is no longer needed.
                ctx.R6 = 44;
                Cycles += JumpCycles(0x020aca5eu, true);
                goto LAB_020aca5e;
                LAB_020aca4e:
                Cycles += FetchCycles(0x020aca40u, 7, true);
                // This is the loop head of the shrink path. Each dropped slot at index R4 is
                // passed as data plus R4 times 44 plus 8. For example, a request of 1 with a count
                // of 3 handles indices 1 and 2, at offsets 52 and 96, each plus 8.
                NoteBlock(ctx, 0x020aca4eu);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020aca4eu);
                ctx.R0 = ctx.R4;
                ctx.R1 = Word(ctx.R5);
                uint surplusOffset = ctx.R6 * ctx.R0;
                ctx.R0 = surplusOffset;
                ctx.R0 = ctx.R1 + ctx.R0;
                uint surplusBase = ctx.R0;
                uint surplusFieldOffset = 8;
                uint surplusField = surplusBase + surplusFieldOffset;
                ctx.N = (int)surplusField < 0;
                ctx.Z = surplusField == 0;
                ctx.C = surplusField < surplusBase;
                ctx.V = (int)((surplusBase ^ surplusField) & (surplusFieldOffset ^ surplusField)) < 0;
                ctx.R0 = surplusField;
                Cycles += JumpCycles(0x020a414cu, true);
                ctx.R14 = 34261597 | 1;
                PushActiveCall(34261596u);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                // As after the other calls, an unwinding callee that cannot resume here ends this
                // function early.
                if( IsUnwinding && ! TryResumeAt(0x020aca5cu) ) return;
                LAB_020aca5c:
                Cycles += FetchCycles(0x020aca40u, 1, true);
                ctx.R4 = ctx.R4 + 1;
                LAB_020aca5e:
                Cycles += FetchCycles(0x020aca40u, 1, true) + FetchCycles(0x020aca60u, 2, true); // For a conditional jump
                ctx.R0 = Word(ctx.R5 + 4);
                uint shrinkLeft = ctx.R4;
                uint shrinkRight = ctx.R0;
                uint shrinkDiff = shrinkLeft - shrinkRight;
                ctx.N = (int)shrinkDiff < 0;
                ctx.Z = shrinkDiff == 0;
                ctx.C = shrinkLeft >= shrinkRight;
                ctx.V = (int)((shrinkLeft ^ shrinkRight) & (shrinkLeft ^ shrinkDiff)) < 0;
                // The loop runs while R4 is below the stored count. When the request equals the
                // count, no cleanup call is made.
                if (!ctx.C)
                {
                    Cycles += JumpCycles(0x020aca4eu, true);
                    goto LAB_020aca4e;
                }
                Cycles += 1 + FetchCycles(0x020aca60u, 2, true); // For a conditional jump
                // Only after every dropped slot is handled is the count set to the request.
                Write32(ctx.R5 + 4, ctx.R7);
                uint final_SP = ctx.R13;
                uint final_addr = final_SP;
                ctx.R3 = Read32(final_addr);
                ctx.R4 = Read32(final_addr + 4);
                ctx.R5 = Read32(final_addr + 8);
                ctx.R6 = Read32(final_addr + 12);
                ctx.R7 = Read32(final_addr + 16);
                uint final_PC = Read32(final_addr + 20);
                Cycles -= SequentialSaving(final_addr, 6, false); // For an LDM/STM
                ctx.R13 = final_SP + 24;
                Cycles += JumpCycles(final_PC, (final_PC & 1) != 0);
                if ((final_PC & ~(uint)0x00000001) != return_address)
                {
                    switch (final_PC & ~(uint)0x00000001)
                    {
                        case 0x020ac9deu: goto LAB_020ac9de;
                        case 0x020ac9f2u: goto LAB_020ac9f2;
                        case 0x020aca02u: goto LAB_020aca02;
                        case 0x020aca3au: goto LAB_020aca3a;
                        case 0x020aca40u: goto LAB_020aca40;
                        case 0x020aca48u: goto LAB_020aca48;
                        case 0x020aca4eu: goto LAB_020aca4e;
                        case 0x020aca5eu: goto LAB_020aca5e;
                    }
                    if ((final_PC & ~(uint)0x00000001) - 0x020ac9cau < 158)
                        throw JumpError("FUN_020AC9C8", 0x020aca66u, final_PC);
                    uint return1 = ctx.R14;
                    IndirectJump(ctx, final_PC);
                    TailJump(ctx, return1, return_address);
                }
                // As in the grow epilogue, CPSR's Thumb bit is set from bit 0 of the return
                // address before returning.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | (final_PC & 1) << 5, 255);
            }
        }
    }
}
