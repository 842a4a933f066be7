/*
 * Runs two ARM7 check routines as C# that updates the registers and flags in ctx and the shared
 * Cycles counter, with blocks calling HandleEvents once Cycles reaches NextEvent. The first check
 * is static_2_027EBE84 with FUN_027EBEB4. It takes a halfword from each 4-byte entry of the table
 * at R0 and writes R1 to an address built from it. It reads that address back and counts non-zero
 * readbacks in R12; if there are any, it sets bit 0 of the halfword at 0x33E past a pointer
 * reached through a fixed address. The second check runs from FUN_027EBEF0 through FUN_027EBF60,
 * FUN_027EBFCC and FUN_027EC038 in that order. It fills 0x1000 halfwords three times with
 * different patterns, verifies each fill while counting mismatches in R0, and sets bit 1 if R0
 * ends non-zero. Loops that cross method boundaries are written as mutual calls, so every step
 * nests deeper C# calls.
 */
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x027EBE84
        public static void static_2_027EBE84(RecompContext ctx)
        {
            // One iteration of the table check. It expects R0 = table base, R1 = value to store,
            // R3 = index and R12 = non-zero readbacks so far; FUN_027EBEB4 sends control back here
            // while R3 < 0x1B.
            NoteEntry(0x027EBE84);
            // ret is the caller's return address with bit 0 cleared; TailJump receives it when
            // this method hands control to another block.
            uint ret = ctx.R14 & ~1u;
            // When a resume is pending for 0x027EBEB0, the whole check block is skipped and
            // execution picks up at the R3 increment below.
            if (!HasPendingResume || !TakePendingResume(0x027EBEB0))
            {
                Cycles += 50;
                NoteBlock(ctx, 0x027EBE84);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBE84);
                // R3 * 4 is a byte offset, so entry n is read from R0 + 4n; for example, R3 = 3
                // reads the halfword at R0 + 12.
                ctx.R2 = ctx.R3 << 2;
                // The table halfword is the low part of the target address, and the two adds below
                // put 0x4808000 on top of it, so a table value of 0x10 targets 0x4808010.
                ctx.R2 = Halfword(ctx.R0 + ctx.R2);
                // add r2, r2, #0x4800000
                ctx.R2 = ctx.R2 + 0x4800000;
                // add r2, r2, #0x8000
                ctx.R2 = ctx.R2 + 0x8000;
                // strh r1, [r2]
                Write16(ctx.R2, (ushort)(ctx.R1));
                // ldrh r2, [r2]
                ctx.R2 = Halfword(ctx.R2);
                // cmp r2, #0
                {
                    // ARM cmp: N, Z, C (no borrow, unsigned a >= b) and V come from a - b; the
                    // branch after it tests only Z, which is set when the readback was zero.
                    uint _cmp_a = ctx.R2;
                    uint _cmp_b = 0;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                // A zero readback only adds cycles and falls through to the increment; R12 is not
                // touched.
                if (ctx.Z)
                {
                    Cycles += 12 + 10 * 1;
                }
                else
                {
                    // Non-zero readback: R12 is compared with 0x20 before it is incremented, so
                    // the test sees the old count.
                    Cycles += 12;
                    // cmp r12, #0x20
                    {
                        uint _cmp_a = ctx.R12;
                        uint _cmp_b = 0x20;
                        uint _cmp_r = _cmp_a - _cmp_b;
                        ctx.N = (int)_cmp_r < 0;
                        ctx.Z = _cmp_r == 0;
                        ctx.C = _cmp_a >= _cmp_b;
                        ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                    }
                    // add r12, r12, #1
                    ctx.R12 = ctx.R12 + 1;
                    // C && !Z is unsigned "higher", so the method leaves early only when the old
                    // R12 was above 0x20; starting from 0, non-zero readbacks with R12 at 0
                    // through 32 continue, and the 34th jumps.
                    if (ctx.C && !ctx.Z)
                    {
                        Cycles += 12 + 10 * 1;
                        uint saved = ctx.R14;
                        // static_2_027EBEBC runs the exit directly and skips the remaining
                        // entries; R12 is already non-zero there, so bit 0 gets set.
                        Funcs.static_2_027EBEBC(ctx);
                        // Control has been handed on, so the method returns here and does not
                        // reach the increment.
                        TailJump(ctx, saved, ret);
                        return;
                    }
                }
            }
            // A zero readback, a non-zero one below the limit and a taken resume all arrive here
            // and move on to the next entry.
            Cycles += 4;
            // add r3, r3, #1
            ctx.R3 = ctx.R3 + 1;
            // FUN_027EBEB4 decides whether to come back here, so each table entry adds two nested
            // C# calls.
            Funcs.FUN_027EBEB4(ctx);
        }

        // Address: 0x027EBEB4
        public static void FUN_027EBEB4(RecompContext ctx)
        {
            // Loop test and exit for the table check. While R3 is below 0x1B it runs another
            // iteration; otherwise it reports a non-zero R12 and returns through a six-word stack
            // frame holding R3-R7 and the return address.
            NoteEntry(0x027EBEB4);
            uint ret = ctx.R14 & ~1u;
            Cycles += 8;
            NoteBlock(ctx, 0x027EBEB4);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x027EBEB4);
            // cmp r3, #0x1b
            {
                uint _cmp_a = ctx.R3;
                uint _cmp_b = 0x1b;
                uint _cmp_r = _cmp_a - _cmp_b;
                ctx.N = (int)_cmp_r < 0;
                ctx.Z = _cmp_r == 0;
                ctx.C = _cmp_a >= _cmp_b;
                ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
            }
            // !C means R3 < 0x1B unsigned, so the last index handled is 26, and R3 = 27 falls
            // through to the exit.
            if (!ctx.C)
            {
                Cycles += 12 + 10 * 1;
                uint saved = ctx.R14;
                // static_2_027EBE84 increments R3 and calls this method again.
                Funcs.static_2_027EBE84(ctx);
                TailJump(ctx, saved, ret);
                return;
            }
            // Exit path. Each of the following conditional steps runs only when R12 is non-zero;
            // none of them sets flags, so this single cmp controls the whole group.
            Cycles += 38;
            // cmp r12, #0
            {
                uint _cmp_a = ctx.R12;
                uint _cmp_b = 0;
                uint _cmp_r = _cmp_a - _cmp_b;
                ctx.N = (int)_cmp_r < 0;
                ctx.Z = _cmp_r == 0;
                ctx.C = _cmp_a >= _cmp_b;
                ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                // R0 takes the word stored at 0x027EBEEC, then the word at that address; the
                // status halfword sits 0x300 + 0x3E = 0x33E past the second value.
                ctx.R0 = Word(0x027EBEEC);
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Word(ctx.R0); /* [r0] */
            }
            if (!ctx.Z)
            {
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 0x300;
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R1 = Halfword(ctx.R0 + 0x3e); /* [r0 + 0x3e] */
            }
            // This read-modify-write sets bit 0 only and keeps the other bits of the halfword.
            if (!ctx.Z)
            {
                // orr r1, r1, #1
                ctx.R1 = ctx.R1 | 0x1u;
            }
            if (!ctx.Z)
            {
                Cycles += 14;
                Write16(ctx.R0 + 0x3e, (ushort)(ctx.R1)); /* [r0 + 0x3e] */
            }
            // pop {r3, r4, r5, r6, r7, pc}
            uint _sp = ctx.R13;
            // Pops R3-R7 and the return address from six words starting at SP, lowest address
            // first, then moves SP up 24 bytes.
            uint _base = _sp;
            ctx.R3 = Read32(_base);
            ctx.R4 = Read32(_base + 4);
            ctx.R5 = Read32(_base + 8);
            ctx.R6 = Read32(_base + 12);
            ctx.R7 = Read32(_base + 16);
            ctx.R14 = Read32(_base + 20);
            // Takes off Cycles the amount SequentialSaving gives for a six-word sequential access
            // at _base.
            Cycles -= SequentialSaving(_base, 6);
            ctx.R13 = _sp + 24;
            uint _tgt = ctx.R14;
            // Bit 0 of the popped target selects the Thumb case passed to JumpCycles.
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            // A popped address equal to the entry return address just returns; any other target is
            // dispatched through IndirectJump.
            if ((_tgt & ~1u) != ret)
            {
                // A target inside this method's own address range, other than the expected return,
                // is not dispatched; JumpError is thrown instead.
                if (((_tgt & ~1u) >= 0x027EBEB6 && (_tgt & ~1u) <= 0x027EBEDF))
                    throw JumpError("FUN_027EBEB4", 0x027EBEDC, _tgt);
                uint __sv = ctx.R14;
                IndirectJump(ctx, _tgt);
                TailJump(ctx, __sv, ret);
            }
            // CPSR bit 5 (Thumb state) is set from bit 0 of the popped R14, and the other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Address: 0x027EBEBC
        public static void static_2_027EBEBC(RecompContext ctx)
        {
            // The exit of FUN_027EBEB4 without its loop test, entered when static_2_027EBE84
            // passes the readback limit; R12 is then non-zero, so bit 0 is set.
            NoteEntry(0x027EBEBC);
            uint ret = ctx.R14 & ~1u;
            Cycles += 38;
            NoteBlock(ctx, 0x027EBEBC);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x027EBEBC);
            // cmp r12, #0
            {
                uint _cmp_a = ctx.R12;
                uint _cmp_b = 0;
                uint _cmp_r = _cmp_a - _cmp_b;
                ctx.N = (int)_cmp_r < 0;
                ctx.Z = _cmp_r == 0;
                ctx.C = _cmp_a >= _cmp_b;
                ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
            }
            // As in FUN_027EBEB4, the conditional group below runs only when R12 is non-zero.
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Word(0x027EBEEC);
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Word(ctx.R0); /* [r0] */
            }
            if (!ctx.Z)
            {
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 0x300;
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R1 = Halfword(ctx.R0 + 0x3e); /* [r0 + 0x3e] */
            }
            if (!ctx.Z)
            {
                // orr r1, r1, #1
                ctx.R1 = ctx.R1 | 0x1u;
            }
            if (!ctx.Z)
            {
                Cycles += 14;
                Write16(ctx.R0 + 0x3e, (ushort)(ctx.R1)); /* [r0 + 0x3e] */
            }
            // pop {r3, r4, r5, r6, r7, pc}
            uint _sp = ctx.R13;
            uint _base = _sp;
            ctx.R3 = Read32(_base);
            ctx.R4 = Read32(_base + 4);
            ctx.R5 = Read32(_base + 8);
            ctx.R6 = Read32(_base + 12);
            ctx.R7 = Read32(_base + 16);
            ctx.R14 = Read32(_base + 20);
            Cycles -= SequentialSaving(_base, 6);
            ctx.R13 = _sp + 24;
            uint _tgt = ctx.R14;
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~1u) != ret)
            {
                // The checked range starts two bytes past this entry and ends where FUN_027EBEB4's
                // range ends; both report the pop at 0x027EBEDC.
                if (((_tgt & ~1u) >= 0x027EBEBE && (_tgt & ~1u) <= 0x027EBEDF))
                    throw JumpError("static_2_027EBEBC", 0x027EBEDC, _tgt);
                uint __sv = ctx.R14;
                IndirectJump(ctx, _tgt);
                TailJump(ctx, __sv, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Address: 0x027EBEF0
        public static void FUN_027EBEF0(RecompContext ctx)
        {
            // Starts the buffer check. It saves R3 and the return address, fills 0x1000 halfwords
            // with a descending sequence, then hands off to FUN_027EBF60 to verify them.
            NoteEntry(0x027EBEF0);
            uint ret = ctx.R14 & ~1u;
            // A resume pending for 0x027EBF04 skips the prologue and enters the fill loop with the
            // registers as they are.
            if (!HasPendingResume || !TakePendingResume(0x027EBF04))
            {
                Cycles += 38;
                NoteBlock(ctx, 0x027EBEF0);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBEF0);
                // push {r3, r14}
                uint _sp = ctx.R13;
                // push {r3, r14} stores R3 at SP-8 and R14 at SP-4, then moves SP down 8;
                // FUN_027EC038 pops these two words at the end of the chain.
                uint _base = _sp - 8;
                Write32(_base, ctx.R3);
                Write32(_base + 4, ctx.R14);
                Cycles -= SequentialSaving(_base, 2);
                ctx.R13 = _sp - 8;
                // R14 becomes the write cursor, starting at the address read from 0x027EC064; the
                // return address is already in ret and on the stack.
                ctx.R14 = Word(0x027EC064);
                // R0 = 0 starts the mismatch count. The verify steps compare it with 0x20, and
                // FUN_027EC038 tests it at the end.
                ctx.R0 = 0;
                // R3 is the first value written, and R2 (zeroed next) counts bytes written.
                ctx.R3 = Word(0x027EC068);
                ctx.R2 = ctx.R0;
            }
            while (true)
            {
                Cycles += 46;
                NoteBlock(ctx, 0x027EBF04);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBF04);
                // R3 is decremented modulo 0x10000 because (R3 - 1) << 16 >> 16 keeps the low 16
                // bits, so 0 becomes 0xFFFF; the value stored this step is the old R3, held in
                // R12.
                ctx.R1 = ctx.R3 - 1;
                ctx.R12 = ctx.R3;
                ctx.R1 = ctx.R1 << 16;
                ctx.R2 = ctx.R2 + 2;
                // cmp r2, #0x2000
                {
                    // R2 grows by 2 per store and the loop ends once it reaches 0x2000, which is
                    // 0x1000 stores; a start value of 3 writes 3, 2, 1, 0, 0xFFFF and so on.
                    uint _cmp_a = ctx.R2;
                    uint _cmp_b = 0x2000;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                ctx.R3 = ctx.R1 >> 16;
                // Post-indexed store: the halfword goes to the cursor, then the cursor advances by
                // 2.
                uint _next = ctx.R14 + 2;
                Write16(ctx.R14, (ushort)(ctx.R12));
                ctx.R14 = _next;
                // The shift and store after the compare don't touch flags, so C still means R2 >=
                // 0x2000.
                if (ctx.C)
                    break;
                Cycles += 12 + 10 * 1;
            }
            Cycles += 20;
            // Resets the state for verifying: R2 back to the buffer start, R3 to the same start
            // value and R12 = 0 as the byte count, with R0 still 0.
            ctx.R2 = Word(0x027EC064);
            ctx.R3 = Word(0x027EC068);
            ctx.R12 = 0;
            Cycles += 12 + 10 * 1;
            // R14 here is the fill cursor, not a return address; it is the saved value TailJump
            // receives after the chain returns.
            uint saved = ctx.R14;
            Funcs.FUN_027EBF60(ctx);
            TailJump(ctx, saved, ret);
        }

        // Address: 0x027EBF34
        public static void static_2_027EBF34(RecompContext ctx)
        {
            // One verify step for the descending pattern. It compares the halfword at R2 with the
            // expected R3, counts a mismatch in R0, advances R2, R12 and R3, and returns to the
            // loop test in FUN_027EBF60.
            NoteEntry(0x027EBF34);
            uint ret = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x027EBF4C))
            {
                Cycles += 14;
                NoteBlock(ctx, 0x027EBF34);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBF34);
                // ldrh r1, [r2]
                ctx.R1 = Halfword(ctx.R2);
                // cmp r1, r3
                {
                    uint _cmp_a = ctx.R1;
                    uint _cmp_b = ctx.R3;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                // A match only adds cycles; a mismatch increments R0 and continues unless the old
                // R0 was above 0x20.
                if (ctx.Z)
                {
                    Cycles += 12 + 10 * 1;
                }
                else
                {
                    Cycles += 12;
                    // cmp r0, #0x20
                    {
                        uint _cmp_a = ctx.R0;
                        uint _cmp_b = 0x20;
                        uint _cmp_r = _cmp_a - _cmp_b;
                        ctx.N = (int)_cmp_r < 0;
                        ctx.Z = _cmp_r == 0;
                        ctx.C = _cmp_a >= _cmp_b;
                        ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                    }
                    // add r0, r0, #1
                    ctx.R0 = ctx.R0 + 1;
                    // Unsigned higher than 0x20: with R0 starting at 0, the 34th mismatch leaves
                    // for static_2_027EC040 instead of continuing to FUN_027EBF60.
                    if (ctx.C && !ctx.Z)
                    {
                        Cycles += 12 + 10 * 1;
                        uint saved = ctx.R14;
                        Funcs.static_2_027EC040(ctx);
                        TailJump(ctx, saved, ret);
                        return;
                    }
                }
            }
            // The expected value steps as in the fill loop, (R3 - 1) masked to 16 bits, so it
            // follows the written sequence exactly.
            Cycles += 20;
            // sub r1, r3, #1
            ctx.R1 = ctx.R3 - 1;
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // add r12, r12, #2
            ctx.R12 = ctx.R12 + 2;
            // add r2, r2, #2
            ctx.R2 = ctx.R2 + 2;
            // lsr r3, r1, #0x10
            ctx.R3 = ctx.R1 >> 16;
            // FUN_027EBF60 calls this method again while R12 < 0x2000, so each checked halfword
            // nests two more C# calls.
            Funcs.FUN_027EBF60(ctx);
        }

        // Address: 0x027EBF60
        public static void FUN_027EBF60(RecompContext ctx)
        {
            // Loop test for the first verify pass, followed by the second fill. Once R12 reaches
            // 0x2000, it writes 0x1000 halfwords alternating between the low 16 bits of the word
            // at 0x027EC06C and their complement, then hands off to FUN_027EBFCC.
            NoteEntry(0x027EBF60);
            uint ret = ctx.R14 & ~1u;
            // A resume pending for 0x027EBF74 goes straight into the fill loop and skips the test
            // and setup.
            if (!HasPendingResume || !TakePendingResume(0x027EBF74))
            {
                Cycles += 8;
                NoteBlock(ctx, 0x027EBF60);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBF60);
                // cmp r12, #0x2000
                {
                    uint _cmp_a = ctx.R12;
                    uint _cmp_b = 0x2000;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                // R12 < 0x2000 means halfwords remain to be verified.
                if (!ctx.C)
                {
                    Cycles += 12 + 10 * 1;
                    uint saved = ctx.R14;
                    Funcs.static_2_027EBF34(ctx);
                    TailJump(ctx, saved, ret);
                    return;
                }
                // All 0x1000 halfwords have been checked; R0 carries its mismatch count into the
                // next pass.
                Cycles += 16;
                ctx.R2 = Word(0x027EC064);
                ctx.R3 = Word(0x027EC06C);
                // mov r12, #0
                ctx.R12 = 0;
            }
            while (true)
            {
                Cycles += 42;
                NoteBlock(ctx, 0x027EBF74);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBF74);
                // mvn r1, r3
                ctx.R1 = ~ctx.R3;
                // add r12, r12, #2
                ctx.R12 = ctx.R12 + 2;
                // lsl r1, r1, #0x10
                ctx.R1 = ctx.R1 << 16;
                // strh r3, [r2], #2
                uint _next = ctx.R2 + 2;
                Write16(ctx.R2, (ushort)(ctx.R3));
                ctx.R2 = _next;
                // cmp r12, #0x2000
                {
                    uint _cmp_a = ctx.R12;
                    uint _cmp_b = 0x2000;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                // lsr r3, r1, #0x10
                ctx.R3 = ctx.R1 >> 16;
                // The flags still come from the compare on R12, so the loop stops after 0x1000
                // stores.
                if (ctx.C)
                    break;
                Cycles += 12 + 10 * 1;
            }
            Cycles += 20;
            // Sets up the verify state for FUN_027EBFCC: buffer start, the same start value and a
            // zero byte count.
            ctx.R2 = Word(0x027EC064);
            ctx.R3 = Word(0x027EC06C);
            // mov r12, #0
            ctx.R12 = 0;
            Cycles += 12 + 10 * 1;
            // Hands off to the second verify pass; TailJump then gets the entry return address.
            uint savedTail = ctx.R14;
            Funcs.FUN_027EBFCC(ctx);
            TailJump(ctx, savedTail, ret);
        }

        // Address: 0x027EBFA0
        public static void static_2_027EBFA0(RecompContext ctx)
        {
            // Verify step for the alternating pattern. It uses the same compare and mismatch limit
            // as static_2_027EBF34, but the expected value advances by complementing its low 16
            // bits.
            NoteEntry(0x027EBFA0);
            uint ret = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x027EBFB8))
            {
                Cycles += 14;
                NoteBlock(ctx, 0x027EBFA0);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBFA0);
                // ldrh r1, [r2]
                ctx.R1 = Halfword(ctx.R2);
                // cmp r1, r3
                {
                    uint _cmp_a = ctx.R1;
                    uint _cmp_b = ctx.R3;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                if (ctx.Z)
                {
                    Cycles += 12 + 10 * 1;
                }
                else
                {
                    Cycles += 12;
                    // cmp r0, #0x20
                    {
                        uint _cmp_a = ctx.R0;
                        uint _cmp_b = 0x20;
                        uint _cmp_r = _cmp_a - _cmp_b;
                        ctx.N = (int)_cmp_r < 0;
                        ctx.Z = _cmp_r == 0;
                        ctx.C = _cmp_a >= _cmp_b;
                        ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                    }
                    // add r0, r0, #1
                    ctx.R0 = ctx.R0 + 1;
                    if (ctx.C && !ctx.Z)
                    {
                        Cycles += 12 + 10 * 1;
                        uint saved = ctx.R14;
                        Funcs.static_2_027EC040(ctx);
                        TailJump(ctx, saved, ret);
                        return;
                    }
                }
            }
            // The next expected value is R3's complement masked to 16 bits, which matches the fill
            // loop in FUN_027EBF60.
            Cycles += 20;
            // mvn r1, r3
            ctx.R1 = ~ctx.R3;
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // add r12, r12, #2
            ctx.R12 = ctx.R12 + 2;
            // add r2, r2, #2
            ctx.R2 = ctx.R2 + 2;
            // lsr r3, r1, #0x10
            ctx.R3 = ctx.R1 >> 16;
            // Returns to the loop test, so this pass also nests two calls per halfword.
            Funcs.FUN_027EBFCC(ctx);
        }

        // Address: 0x027EBFCC
        public static void FUN_027EBFCC(RecompContext ctx)
        {
            // Same structure as FUN_027EBF60. It verifies the second pattern through
            // static_2_027EBFA0, refills the buffer starting from the word at 0x027EC070, and
            // passes on to FUN_027EC038 for the last verify.
            NoteEntry(0x027EBFCC);
            uint ret = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x027EBFE0))
            {
                Cycles += 8;
                NoteBlock(ctx, 0x027EBFCC);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBFCC);
                // cmp r12, #0x2000
                {
                    uint _cmp_a = ctx.R12;
                    uint _cmp_b = 0x2000;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                if (!ctx.C)
                {
                    Cycles += 12 + 10 * 1;
                    uint saved = ctx.R14;
                    Funcs.static_2_027EBFA0(ctx);
                    TailJump(ctx, saved, ret);
                    return;
                }
                Cycles += 16;
                ctx.R2 = Word(0x027EC064);
                // Start value of the third pattern, which like the second alternates with its
                // 16-bit complement.
                ctx.R3 = Word(0x027EC070);
                // mov r12, #0
                ctx.R12 = 0;
            }
            while (true)
            {
                Cycles += 42;
                NoteBlock(ctx, 0x027EBFE0);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EBFE0);
                // mvn r1, r3
                ctx.R1 = ~ctx.R3;
                // add r12, r12, #2
                ctx.R12 = ctx.R12 + 2;
                // lsl r1, r1, #0x10
                ctx.R1 = ctx.R1 << 16;
                // strh r3, [r2], #2
                uint _next = ctx.R2 + 2;
                Write16(ctx.R2, (ushort)(ctx.R3));
                ctx.R2 = _next;
                // cmp r12, #0x2000
                {
                    uint _cmp_a = ctx.R12;
                    uint _cmp_b = 0x2000;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                // lsr r3, r1, #0x10
                ctx.R3 = ctx.R1 >> 16;
                if (ctx.C)
                    break;
                Cycles += 12 + 10 * 1;
            }
            Cycles += 20;
            ctx.R2 = Word(0x027EC064);
            ctx.R3 = Word(0x027EC070);
            // mov r12, #0
            ctx.R12 = 0;
            Cycles += 12 + 10 * 1;
            uint savedTail = ctx.R14;
            // FUN_027EC038 runs the last verify pass and pops the frame pushed by FUN_027EBEF0.
            Funcs.FUN_027EC038(ctx);
            TailJump(ctx, savedTail, ret);
        }

        // Address: 0x027EC00C
        public static void static_2_027EC00C(RecompContext ctx)
        {
            // Verify step for the third pattern; it matches static_2_027EBFA0 except that it
            // returns to FUN_027EC038.
            NoteEntry(0x027EC00C);
            uint ret = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x027EC024))
            {
                Cycles += 14;
                NoteBlock(ctx, 0x027EC00C);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x027EC00C);
                // ldrh r1, [r2]
                ctx.R1 = Halfword(ctx.R2);
                // cmp r1, r3
                {
                    uint _cmp_a = ctx.R1;
                    uint _cmp_b = ctx.R3;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                }
                if (ctx.Z)
                {
                    Cycles += 12 + 10 * 1;
                }
                else
                {
                    Cycles += 12;
                    // cmp r0, #0x20
                    {
                        uint _cmp_a = ctx.R0;
                        uint _cmp_b = 0x20;
                        uint _cmp_r = _cmp_a - _cmp_b;
                        ctx.N = (int)_cmp_r < 0;
                        ctx.Z = _cmp_r == 0;
                        ctx.C = _cmp_a >= _cmp_b;
                        ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
                    }
                    // add r0, r0, #1
                    ctx.R0 = ctx.R0 + 1;
                    if (ctx.C && !ctx.Z)
                    {
                        Cycles += 12 + 10 * 1;
                        uint saved = ctx.R14;
                        Funcs.static_2_027EC040(ctx);
                        TailJump(ctx, saved, ret);
                        return;
                    }
                }
            }
            Cycles += 20;
            // mvn r1, r3
            ctx.R1 = ~ctx.R3;
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // add r12, r12, #2
            ctx.R12 = ctx.R12 + 2;
            // add r2, r2, #2
            ctx.R2 = ctx.R2 + 2;
            // lsr r3, r1, #0x10
            ctx.R3 = ctx.R1 >> 16;
            Funcs.FUN_027EC038(ctx);
        }

        // Address: 0x027EC038
        public static void FUN_027EC038(RecompContext ctx)
        {
            // Loop test for the last verify pass and the end of the buffer check. Once R12 reaches
            // 0x2000, a non-zero R0 sets bit 1 of the halfword 0x33E past the pointer reached
            // through 0x027EC074. The method then returns through the two words FUN_027EBEF0
            // pushed.
            NoteEntry(0x027EC038);
            uint ret = ctx.R14 & ~1u;
            Cycles += 8;
            NoteBlock(ctx, 0x027EC038);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x027EC038);
            // cmp r12, #0x2000
            {
                uint _cmp_a = ctx.R12;
                uint _cmp_b = 0x2000;
                uint _cmp_r = _cmp_a - _cmp_b;
                ctx.N = (int)_cmp_r < 0;
                ctx.Z = _cmp_r == 0;
                ctx.C = _cmp_a >= _cmp_b;
                ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
            }
            if (!ctx.C)
            {
                Cycles += 12 + 10 * 1;
                uint saved = ctx.R14;
                Funcs.static_2_027EC00C(ctx);
                TailJump(ctx, saved, ret);
                return;
            }
            // R0 is the mismatch total across all three verify passes, because none of them resets
            // it.
            Cycles += 38;
            // cmp r0, #0
            {
                uint _cmp_a = ctx.R0;
                uint _cmp_b = 0;
                uint _cmp_r = _cmp_a - _cmp_b;
                ctx.N = (int)_cmp_r < 0;
                ctx.Z = _cmp_r == 0;
                ctx.C = _cmp_a >= _cmp_b;
                ctx.V = (((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) & 0x80000000) != 0;
            }
            // With zero mismatches the whole group is skipped and the status halfword is left
            // unchanged.
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Word(0x027EC074);
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R0 = Word(ctx.R0); /* [r0] */
            }
            if (!ctx.Z)
            {
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 0x300;
            }
            if (!ctx.Z)
            {
                Cycles += 2;
                ctx.R1 = Halfword(ctx.R0 + 0x3e); /* [r0 + 0x3e] */
            }
            // Bit 1 is set here, while the table check sets bit 0.
            if (!ctx.Z)
            {
                // orr r1, r1, #2
                ctx.R1 = ctx.R1 | 0x2u;
            }
            if (!ctx.Z)
            {
                Cycles += 14;
                Write16(ctx.R0 + 0x3e, (ushort)(ctx.R1)); /* [r0 + 0x3e] */
            }
            // pop {r3, pc}
            uint _sp = ctx.R13;
            // Pops R3 and the return address, then moves SP up 8 bytes.
            uint _base = _sp;
            ctx.R3 = Read32(_base);
            ctx.R14 = Read32(_base + 4);
            Cycles -= SequentialSaving(_base, 2);
            ctx.R13 = _sp + 8;
            uint _tgt = ctx.R14;
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~1u) != ret)
            {
                // A target within this method's own range, other than the expected return, raises
                // JumpError instead of being dispatched.
                if (((_tgt & ~1u) >= 0x027EC03A && (_tgt & ~1u) <= 0x027EC063))
                    throw JumpError("FUN_027EC038", 0x027EC060, _tgt);
                uint __sv = ctx.R14;
                IndirectJump(ctx, _tgt);
                TailJump(ctx, __sv, ret);
            }
            // The Thumb bit in CPSR follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
