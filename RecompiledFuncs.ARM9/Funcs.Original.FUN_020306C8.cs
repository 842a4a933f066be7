/*
 * Updates two 256-bit masks in a structure pointed to by R0, then calls FUN_0201C15C for each bit
 * index that is still clear. It works on the emulated Thumb CPU state in ctx and on guest memory.
 * On entry R1 and R2 point to two arrays of eight words: if bit 4 of the halfword at R0+36 is set,
 * that bit is cleared and the arrays overwrite the masks at offsets 60 and 92; otherwise they are
 * ORed in. When bit 0 of that halfword is set, outer indices 0–4 are tested against the halfword
 * at offset 38, and each set one drives an inner loop over bit indices bounded by a byte from a
 * record found through offset 4. Each block adds its cycle cost to Scheduler.Cycles and services
 * due events, and labelled block starts let execution resume mid-function.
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
        public static void FUN_020306C8(RecompContext ctx)
        {
            // Records entry at the function's start address before any resume handling.
            Recomp.NoteEntry(0x020306C8u);
            // Return address with the Thumb bit cleared; the epilogue compares the popped return
            // target against it to tell a normal return from a jump elsewhere.
            uint lr = ctx.R14 & ~1u;
            // When a resume is pending for one of this function's block addresses, control jumps
            // straight to that block, skipping the prologue; it relies on ctx and the stack frame
            // already holding the state of that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020306E0u))
                {
                    goto resume_0x020306E0;
                }
                if (Recomp.TakePendingResume(0x020306F4u))
                {
                    goto resume_0x020306F4;
                }
                if (Recomp.TakePendingResume(0x020306F6u))
                {
                    goto resume_0x020306F6;
                }
                if (Recomp.TakePendingResume(0x02030710u))
                {
                    goto resume_0x02030710;
                }
                if (Recomp.TakePendingResume(0x02030720u))
                {
                    goto resume_0x02030720;
                }
                if (Recomp.TakePendingResume(0x0203073Au))
                {
                    goto resume_0x0203073A;
                }
                if (Recomp.TakePendingResume(0x0203075Au))
                {
                    goto resume_0x0203075A;
                }
                if (Recomp.TakePendingResume(0x0203075Cu))
                {
                    goto resume_0x0203075C;
                }
                if (Recomp.TakePendingResume(0x02030764u))
                {
                    goto resume_0x02030764;
                }
                if (Recomp.TakePendingResume(0x0203076Eu))
                {
                    goto resume_0x0203076E;
                }
                if (Recomp.TakePendingResume(0x0203078Eu))
                {
                    goto resume_0x0203078E;
                }
                if (Recomp.TakePendingResume(0x02030790u))
                {
                    goto resume_0x02030790;
                }
                if (Recomp.TakePendingResume(0x02030796u))
                {
                    goto resume_0x02030796;
                }
                if (Recomp.TakePendingResume(0x0203079Cu))
                {
                    goto resume_0x0203079C;
                }
            }
            // Charges the fetch cost of the entry block, then lets pending events run once the
            // cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306C0u, 8, thumb: true);
            Recomp.NoteBlock(ctx, 0x020306C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020306C8u);
            }
            uint sp = ctx.R13;
            // Pushes R1–R7 and the return address as eight words below SP, lowest register lowest;
            // the R1 and R2 slots at [SP] and [SP+4] are later reused as scratch and reloaded into
            // R1 and R2 at exit.
            uint addr = sp - 32;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4, ctx.R2);
            Memory.Write32(addr + 8, ctx.R3);
            Memory.Write32(addr + 12, ctx.R4);
            Memory.Write32(addr + 16, ctx.R5);
            Memory.Write32(addr + 20, ctx.R6);
            Memory.Write32(addr + 24, ctx.R7);
            Memory.Write32(addr + 28, ctx.R14);
            // Eight sequential word transfers cost less than eight separate ones, so that saving
            // is taken back from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = sp - 32;
            // R4 keeps the structure pointer and R6 the second source array for the rest of the
            // function; R0 becomes the first source array.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R1;
            // Shifting left 27 then right 31 isolates bit 4 of the flags halfword: 0x0013 gives 1,
            // 0x0003 gives 0, and zero sends control to the OR-merge path.
            ctx.R1 = ctx.R2 << 27;
            uint __shiftr_value = ctx.R1;
            uint __shiftr_result = __shiftr_value >> 31;
            ctx.Z = __shiftr_result == 0;
            ctx.R1 = __shiftr_result;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020306F4u, thumb: true);
                goto resume_0x020306F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306C0u, 4, thumb: true);
            ctx.R1 = 16;
            // Clears bit 4 and writes the halfword back, so later calls merge instead of copying
            // until that bit is set again.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            Memory.Write16(ctx.R4 + 36, (ushort)ctx.R2);
            ctx.R1 = 0;
        resume_0x020306E0:;
            // Copy loop: for word index 0–7, byte offset R5 = index × 4 (index 3 gives 12); the
            // first array's word goes to structure offset 60+offset and the second array's to
            // 92+offset.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306E0u, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x020306E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020306E0u);
            }
            ctx.R5 = ctx.R1 << 2;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R5);
            ctx.R3 = ctx.R4 + ctx.R5;
            Memory.Write32(ctx.R3 + 60, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R6 + ctx.R5);
            ctx.R1 = ctx.R1 + 1;
            Memory.Write32(ctx.R3 + 92, ctx.R2);
            // Signed compare of the incremented index with 8: N differs from V exactly when index
            // < 8, so words 0 through 7 are handled and the loop then leaves.
            uint __cmp_a = ctx.R1;
            uint __cmp_b = 8;
            uint __sub = __cmp_a - __cmp_b;
            ctx.N = (int)__sub < 0;
            ctx.V = (int)((__cmp_a ^ __cmp_b) & (__cmp_a ^ __sub)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020306E0u, thumb: true);
                goto resume_0x020306E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306E0u, 1, thumb: true);
            // The copy path skips the OR-merge loop and continues at the bit 0 test.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030710u, thumb: true);
            goto resume_0x02030710;
        resume_0x020306F4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306E0u, 1, thumb: true);
            // The OR-merge path starts its word index at zero and falls into the loop.
            ctx.R5 = 0;
        resume_0x020306F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020306E0u, 5, thumb: true) + CPUTiming.FetchCycles(0x02030700u, 8, thumb: true);
            Recomp.NoteBlock(ctx, 0x020306F6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020306F6u);
            }
            // Same word walk as the copy loop, but each mask word is ORed with the source word so
            // existing set bits stay; mask 0x0F with source 0xF0 gives 0xFF.
            ctx.R7 = ctx.R5 << 2;
            ctx.R3 = ctx.R4 + ctx.R7;
            ctx.R2 = Loads.Word(ctx.R3 + 60);
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R7);
            ctx.R5 = ctx.R5 + 1;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R3 + 60, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R3 + 92);
            ctx.R2 = Loads.Word(ctx.R6 + ctx.R7);
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R3 + 92, ctx.R1);
            uint __cmp_a2 = ctx.R5;
            uint __cmp_b2 = 8;
            uint __sub2 = __cmp_a2 - __cmp_b2;
            ctx.N = (int)__sub2 < 0;
            ctx.V = (int)((__cmp_a2 ^ __cmp_b2) & (__cmp_a2 ^ __sub2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020306F6u, thumb: true);
                goto resume_0x020306F6;
            }
        resume_0x02030710:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030700u, 4, thumb: true);
            // Isolates bit 0 of the flags halfword; when it is clear no calls are made and control
            // goes straight to the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R0 << 31;
            uint __nz = ctx.R0;
            uint __shr_result = ctx.R0 >> 31;
            ctx.N = (int)__shr_result < 0;
            ctx.Z = __shr_result == 0;
            ctx.C = (__nz & (1u << 30)) != 0;
            ctx.R0 = __shr_result;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203079Cu, thumb: true);
                goto resume_0x0203079C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030700u, 4, thumb: true);
            // R7 is the word 160 bytes past the pointer stored at structure offset 4; its bytes at
            // 23 and 24 bound the inner loops of the two index groups.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // R6 is the outer index, running 0 through 4.
            ctx.R6 = 0;
            uint __add_a = ctx.R0;
            uint __add_b = 160;
            uint __add = __add_a + __add_b;
            ctx.C = __add < __add_a;
            ctx.R0 = __add;
            ctx.R7 = Loads.Word(ctx.R0);
        resume_0x02030720:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030720u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x02030720u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02030720u);
            }
            // Tests bit R6 of the signed halfword at offset 38; a clear bit skips this outer
            // index. Only bits 0–4 are ever tested.
            ctx.R0 = 38;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = 1;
            // Shifter.LSL takes the shift amount from the low byte of R6, as register-specified
            // shifts do.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 0xff);
            uint __and = ctx.R0 & ctx.R1;
            ctx.Z = __and == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030796u, thumb: true);
                goto resume_0x02030796;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030720u, 2, thumb: true);
            // Unsigned test R6 >= 2: indices 2, 3 and 4 use the second mask and byte 24; indices 0
            // and 1 use the first mask and byte 23.
            uint __lhs1 = ctx.R6;
            uint __rhs1 = 2;
            ctx.C = __lhs1 >= __rhs1;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030764u, thumb: true);
                goto resume_0x02030764;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030720u, 5, thumb: true);
            // Saves R4 + R6 × 4 in scratch slot [SP] so the loop body can reload it each pass; R5
            // is the inner bit index and the loop begins at its bound test.
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R5 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203075Cu, thumb: true);
            goto resume_0x0203075C;
        resume_0x0203073A:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030720u, 3, thumb: true) + CPUTiming.FetchCycles(0x02030740u, 8, thumb: true);
            Recomp.NoteBlock(ctx, 0x0203073Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0203073Au);
            }
            // Bit test for inner index R5: bit 1 << (R5 & 31) of word R5 >> 5 of the mask at
            // offset 60. For R5 = 37 that is bit 5 of the word at R4 + 64.
            ctx.R0 = 31;
            // Adding zero copies R5 into R1, so the carry always comes out clear here.
            uint __add_a2 = ctx.R5;
            uint __add_b2 = 0;
            uint __add2 = __add_a2 + __add_b2;
            ctx.C = __add2 < __add_a2;
            ctx.R1 = __add2;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
            // R5 stays between 0 and 254 because its bound is a byte, so the word index R5 >> 5
            // stays within 0–7 and inside the 32-byte mask.
            ctx.R1 = (uint)((int)ctx.R5 >> 5);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 60);
            uint __and2 = ctx.R0 & ctx.R1;
            ctx.Z = __and2 == 0;
            // A set mask bit skips that index; only clear bits lead to the call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203075Au, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030740u, 5, thumb: true);
                // Arguments for FUN_0201C15C: R0 is the word at (R4 + R6 × 4) + 16, read through
                // scratch slot [SP], and R1 is the inner index. The flag updates mirror a
                // flag-setting move of R5.
                ctx.R0 = Loads.Word(ctx.R13);
                uint __add_a3 = ctx.R5;
                uint __add_b3 = 0;
                uint __add3 = __add_a3 + __add_b3;
                ctx.N = (int)__add3 < 0;
                ctx.Z = __add3 == 0;
                ctx.C = __add3 < __add_a3;
                ctx.V = (int)((__add_a3 ^ __add3) & (__add_b3 ^ __add3)) < 0;
                ctx.R1 = __add3;
                ctx.R0 = Loads.Word(ctx.R0 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C15Cu, thumb: true);
                // The link register gets return address 0x0203075A with bit 0 set for Thumb state;
                // the active-call record brackets the call.
                ctx.R14 = 0x0203075Bu;
                Recomp.PushActiveCall(0x0203075Au);
                Funcs.FUN_0201C15C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress after the call and cannot resume at the point after
                // it, the function returns at once without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203075Au))
                {
                    return;
                }
            }
        resume_0x0203075A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030740u, 1, thumb: true);
            // Advance to the next inner index.
            ctx.R5 = ctx.R5 + 1;
        resume_0x0203075C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030740u, 2, thumb: true) + CPUTiming.FetchCycles(0x02030760u, 1, thumb: true);
            // Inner loop runs while R5 < the byte at R7+23, compared signed through N != V; a
            // count of zero runs no iterations.
            ctx.R0 = Memory.Read8(ctx.R7 + 23);
            uint __cmp_a3 = ctx.R5;
            uint __cmp_b3 = ctx.R0;
            uint __sub3 = __cmp_a3 - __cmp_b3;
            ctx.N = (int)__sub3 < 0;
            ctx.V = (int)((__cmp_a3 ^ __cmp_b3) & (__cmp_a3 ^ __sub3)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203073Au, thumb: true);
                goto resume_0x0203073A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030760u, 1, thumb: true);
            // After the inner loop the outer index is advanced.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030796u, thumb: true);
            goto resume_0x02030796;
        resume_0x02030764:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030760u, 5, thumb: true);
            // Same setup as for indices 0 and 1, but the base R4 + R6 × 4 goes into scratch slot
            // [SP+4] and the loop uses the mask at offset 92.
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R5 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030790u, thumb: true);
            goto resume_0x02030790;
        resume_0x0203076E:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030760u, 9, thumb: true) + CPUTiming.FetchCycles(0x02030780u, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x0203076Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0203076Eu);
            }
            // Bit test against the mask at offset 92 with the same word and bit split; for R5 = 70
            // it checks bit 6 of word 2, at R4 + 100.
            ctx.R0 = 31;
            uint __add_a4 = ctx.R5;
            uint __add_b4 = 0;
            uint __add4 = __add_a4 + __add_b4;
            ctx.C = __add4 < __add_a4;
            ctx.R1 = __add4;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
            ctx.R1 = (uint)((int)ctx.R5 >> 5);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 92);
            uint __and3 = ctx.R0 & ctx.R1;
            ctx.Z = __and3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203078Eu, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030780u, 5, thumb: true);
                // R0 is the word at (R4 + R6 × 4) + 16, read back through scratch slot [SP+4]; R1
                // is the inner index.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint __add_a5 = ctx.R5;
                uint __add_b5 = 0;
                uint __add5 = __add_a5 + __add_b5;
                ctx.N = (int)__add5 < 0;
                ctx.Z = __add5 == 0;
                ctx.C = __add5 < __add_a5;
                ctx.V = (int)((__add_a5 ^ __add5) & (__add_b5 ^ __add5)) < 0;
                ctx.R1 = __add5;
                ctx.R0 = Loads.Word(ctx.R0 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C15Cu, thumb: true);
                // Return address 0x0203078E with the Thumb bit set; the unwind check below follows
                // the same rule as the first call.
                ctx.R14 = 0x0203078Fu;
                Recomp.PushActiveCall(0x0203078Eu);
                Funcs.FUN_0201C15C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203078Eu))
                {
                    return;
                }
            }
        resume_0x0203078E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030780u, 1, thumb: true);
            ctx.R5 = ctx.R5 + 1;
        resume_0x02030790:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030780u, 3, thumb: true);
            // For indices 2–4 the inner bound is the byte at R7+24.
            ctx.R0 = Memory.Read8(ctx.R7 + 24);
            uint __cmp_a4 = ctx.R5;
            uint __cmp_b4 = ctx.R0;
            uint __sub4 = __cmp_a4 - __cmp_b4;
            ctx.N = (int)__sub4 < 0;
            ctx.V = (int)((__cmp_a4 ^ __cmp_b4) & (__cmp_a4 ^ __sub4)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203076Eu, thumb: true);
                goto resume_0x0203076E;
            }
        resume_0x02030796:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030780u, 3, thumb: true);
            // After the increment, C is set once R6 reaches 5, so indices 0 through 4 are each
            // visited once.
            ctx.R6 = ctx.R6 + 1;
            uint __cmp_a5 = ctx.R6;
            uint __cmp_b5 = 5;
            uint __sub5 = __cmp_a5 - __cmp_b5;
            ctx.N = (int)__sub5 < 0;
            ctx.Z = __sub5 == 0;
            ctx.C = __cmp_a5 >= __cmp_b5;
            ctx.V = (int)((__cmp_a5 ^ __cmp_b5) & (__cmp_a5 ^ __sub5)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030720u, thumb: true);
                goto resume_0x02030720;
            }
        // Pops R1–R7 and the return target; R1 and R2 come back as either their entry values or
        // the last bases the loops stored in the scratch slots.
        resume_0x0203079C:;
            uint __s0;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030780u, 1, thumb: true);
                uint __src_0 = ctx.R13;
                uint __addr0 = __src_0;
                ctx.R1 = Memory.Read32(__addr0);
                ctx.R2 = Memory.Read32(__addr0 + 4);
                ctx.R3 = Memory.Read32(__addr0 + 8);
                ctx.R4 = Memory.Read32(__addr0 + 12);
                ctx.R5 = Memory.Read32(__addr0 + 16);
                ctx.R6 = Memory.Read32(__addr0 + 20);
                ctx.R7 = Memory.Read32(__addr0 + 24);
                __s0 = Memory.Read32(__addr0 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 8, false);
                ctx.R13 = __src_0 + 32;
                // The jump cost uses the Thumb state given by bit 0 of the popped target.
                Scheduler.Cycles += CPUTiming.JumpCycles(__s0, (__s0 & 1) != 0);
                // Usual case: the popped target equals the caller's return address and the loop
                // exits.
                if ((__s0 & ~1u) == lr)
                {
                    break;
                }
                // A popped target that is one of this function's block starts re-enters that block
                // directly.
                uint __t0 = __s0 & ~1u;
                switch (__t0)
                {
                    case 0x020306E0u:
                        goto resume_0x020306E0;
                    case 0x020306F4u:
                        goto resume_0x020306F4;
                    case 0x020306F6u:
                        goto resume_0x020306F6;
                    case 0x02030710u:
                        goto resume_0x02030710;
                    case 0x02030720u:
                        goto resume_0x02030720;
                    case 0x0203073Au:
                        goto resume_0x0203073A;
                    case 0x0203075Au:
                        goto resume_0x0203075A;
                    case 0x0203075Cu:
                        goto resume_0x0203075C;
                    case 0x02030764u:
                        goto resume_0x02030764;
                    case 0x0203076Eu:
                        goto resume_0x0203076E;
                    case 0x0203078Eu:
                        goto resume_0x0203078E;
                    case 0x02030790u:
                        goto resume_0x02030790;
                    case 0x02030796u:
                        goto resume_0x02030796;
                    case 0x0203079Cu:
                        goto resume_0x0203079C;
                }
                // A target inside this function's range that is not a block start has no label to
                // jump to, so it raises a jump error.
                if (__t0 >= 0x020306CAu && __t0 < 0x0203079Eu)
                {
                    throw Recomp.JumpError(nameof(FUN_020306C8), 0x0203079Cu, __s0);
                }
                // Any other target leaves the function: it is handed to IndirectJump, then to
                // TailJump with the current R14 and the entry return address.
                uint unwind_resume = ctx.R14;
                Recomp.IndirectJump(ctx, __s0);
                Recomp.TailJump(ctx, unwind_resume, lr);
                break;
            }
            // CPSR bit 5 is the Thumb state flag. Here it is taken from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__s0 & 1u) << 5), 0xff);
        }
    }
}
