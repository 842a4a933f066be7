/*
 * Two entry points carry out ARM7 routines on 24-byte records indexed by R10, and they pass every
 * value through ctx registers and emulated memory instead of C# parameters. FUN_027F51E4 checks R4
 * and a limit saved on the stack, fills record R10 of the array at R5 from the results of called
 * routines, and adds a nibble to a word reached through the pointer at R7. static_2_027F52E8 reads
 * record R10 of the array at R4 and checks it against a stack copy. It then tail-jumps to one of
 * two targets based on a signed difference, or moves on to the next index. Both add block costs to
 * Scheduler.Cycles and share one call pattern: R14 gets a return key, the call is pushed as
 * active, and a label after each call lets a pending resume re-enter at that point.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F51E4(RecompContext ctx)
        {
            Recomp.NoteEntry(41898468u);
            // Clearing bit 0 of the link value drops the Thumb mode bit. That gives the plain
            // return address handed to every TailJump.
            uint resumePc = (ctx.R14 & 0xFFFFFFFEu);
            // When a resume is pending, each key is tried in turn and control jumps to the label
            // that follows the call using that key. Code before that label is skipped, so
            // registers must already hold what that point expects.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(41898504u)) goto resume_24;
            if (Recomp.TakePendingResume(41898540u)) goto resume_43;
            if (Recomp.TakePendingResume(41898576u)) goto resume_63;
            if (Recomp.TakePendingResume(41898588u)) goto resume_68;
            // This key sends control to the start of the block at resume_105, not to the return
            // point of a call.
            if (Recomp.TakePendingResume(41898672u)) goto resume_94;
            if (Recomp.TakePendingResume(41898684u)) goto resume_105;
            if (Recomp.TakePendingResume(41898692u)) goto resume_115;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41898468u);
            // Events run only at block starts, once the accumulated cycles reach the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41898468u);
            // This is an unsigned compare of R4 with 3, and C is set when R4 >= 3. For example, R4
            // = 2 clears C and tail-jumps to static_2_027F50DC, while R4 = 3 continues.
            uint diffR4 = ctx.R4 - 3u;
            ctx.N = (int)diffR4 < 0;
            ctx.Z = diffR4 == 0u;
            ctx.C = ctx.R4 >= 3u;
            ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ diffR4)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += 22;
                uint savedLr1 = ctx.R14;
                Funcs.static_2_027F50DC(ctx);
                Recomp.TailJump(ctx, savedLr1, resumePc);
                return;
            }
            Scheduler.Cycles += 14;
            // The word at SP+16 is the value R10 is checked against. If they are equal, the
            // routine leaves through static_2_027F54DC without touching any record.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            uint diffR10 = ctx.R10 - ctx.R0;
            ctx.N = (int)diffR10 < 0;
            ctx.Z = diffR10 == 0u;
            ctx.C = ctx.R10 >= ctx.R0;
            ctx.V = (int)((ctx.R10 ^ ctx.R0) & (ctx.R10 ^ diffR10)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                uint savedLr2 = ctx.R14;
                Funcs.static_2_027F54DC(ctx);
                Recomp.TailJump(ctx, savedLr2, resumePc);
                return;
            }
            Scheduler.Cycles += 20;
            ctx.R0 = Loads.Word(ctx.R7);
            // This is a word load from a fixed address, not an immediate value.
            ctx.R1 = Loads.Word(41899292u);
            ctx.R0 = ctx.R0 + 392u;
            Scheduler.Cycles += 4;
            // The return key goes into R14 before the call so the callee sees a real link value.
            // The same key is used for PushActiveCall and TryResumeAt.
            ctx.R14 = 41898504u;
            Recomp.PushActiveCall(41898504u);
            Funcs.FUN_037F87C8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this key is not its target, the routine returns at
            // once and leaves every later step for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898504u)) return;
            resume_24:
            Scheduler.Cycles += 8;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // R4 keeps the returned value for the rest of the routine. A zero result takes the
            // resume_105 path instead of filling a record.
            ctx.R4 = ctx.R0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_105;
            }
            Scheduler.Cycles += 28;
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // This finds the record as R5 + R10*24, so R10 = 2 gives R6 = 48 and R9 = R5 + 48.
            // CPUTiming.Multiply adds a cost based on the multiplier operand.
            ctx.R6 = ctx.R10 * ctx.R0;
            ctx.R9 = ctx.R5 + ctx.R6;
            // The arguments are SP+20, the record field at offset 4, and the count 16.
            ctx.R0 = ctx.R13 + 20u;
            ctx.R1 = ctx.R9 + 4u;
            ctx.R2 = 16u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41898540u;
            Recomp.PushActiveCall(41898540u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898540u)) return;
            resume_43:
            Scheduler.Cycles += 66;
            ctx.R0 = 5u;
            // The record's first halfword is set to 5, and offset 20 gets the value returned in
            // R4.
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            ctx.R0 = ctx.R9;
            Memory.Write32(ctx.R0 + 20u, ctx.R4);
            // The length argument is the halfword at R8+32 plus 12, passed with R8+24 and R4+24.
            ctx.R2 = Loads.Halfword(ctx.R8 + 32u);
            ctx.R0 = ctx.R8 + 24u;
            ctx.R1 = ctx.R4 + 24u;
            ctx.R2 = ctx.R2 + 12u;
            Scheduler.Cycles += 4;
            ctx.R14 = 41898576u;
            Recomp.PushActiveCall(41898576u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898576u)) return;
            resume_63:
            Scheduler.Cycles += 16;
            ctx.R0 = Loads.Word(ctx.R7);
            // The word at offset 780 of the object that R7 points to becomes the only argument.
            ctx.R0 = Loads.Word(ctx.R0 + 780u);
            Scheduler.Cycles += 22;
            ctx.R14 = 41898588u;
            Recomp.PushActiveCall(41898588u);
            Funcs.FUN_027F5524(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898588u)) return;
            resume_68:
            Scheduler.Cycles += 138;
            // Only bits 4..7 of the halfword at R4+24 survive the mask, so R1 ranges from 0 to
            // 240.
            ctx.R1 = Loads.Halfword(ctx.R4 + 24u);
            ctx.R0 = Loads.Halfword(ctx.R9 + 16u);
            ctx.R1 = ctx.R1 & 240u;
            ctx.R3 = ctx.R0 & 0xFFFFFFF0u;
            // These three steps perform a signed divide by 16 that rounds toward zero. Because R1
            // is never negative, the added term is 0. For example, 0xA7 masks to 160, 160 >> 3 is
            // 20, 20 >> 28 is 0, and 160 >> 4 gives R1 = 10.
            ctx.R0 = (uint)((int)ctx.R1 >> 3);
            ctx.R0 = ctx.R1 + (ctx.R0 >> 28);
            ctx.R1 = (uint)((int)ctx.R0 >> 4);
            // Shifting left and then right by 16 keeps the low halfword, and the mask keeps 0..15.
            // The nibble replaces the low four bits of the record halfword at offset 16, while its
            // upper twelve bits stay. For example, 0x1230 with nibble 10 becomes 0x123A.
            ctx.R2 = ctx.R1 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 & 15u;
            ctx.R2 = ctx.R3 | ctx.R2;
            Memory.Write16(ctx.R9 + 16u, (ushort)ctx.R2);
            ctx.R3 = Loads.Word(ctx.R7);
            ctx.R2 = Loads.Word(ctx.R3 + 1380u);
            // The shift of R0 by 4 gives the same nibble again. The word at offset 1380 of the
            // object R7 points to grows by that nibble, for example by 10.
            ctx.R0 = ctx.R2 + (uint)((int)ctx.R0 >> 4);
            Memory.Write32(ctx.R3 + 1380u, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R8 + 32u);
            // If the halfword at R8+32 is below 24, the result wraps around. For example, 20 gives
            // 0xFFFFFFFC, which is stored as 0xFFFC and reloaded as 65532.
            ctx.R0 = ctx.R0 - 24u;
            Memory.Write16(ctx.R4 + 32u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 32u);
            Scheduler.Cycles += 4;
            ctx.R14 = 41898672u;
            Recomp.PushActiveCall(41898672u);
            Funcs.FUN_037FB7B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898672u)) return;
            resume_94:
            Scheduler.Cycles += 26;
            ctx.R1 = ctx.R9;
            // The low halfword returned by FUN_037FB7B8 is stored at offset 2 of the record.
            Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += 22;
            uint savedLr3 = ctx.R14;
            Funcs.static_2_027F54DC(ctx);
            Recomp.TailJump(ctx, savedLr3, resumePc);
            return;
            resume_105:
            Scheduler.Cycles += 8;
            // With R0 = 4, this path runs when FUN_037F87C8 returns zero or when a resume targets
            // this block. It then ends through static_2_027F54DC like the other path.
            ctx.R0 = 4u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41898692u;
            Recomp.PushActiveCall(41898692u);
            Funcs.FUN_027EBBB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898692u)) return;
            resume_115:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            uint savedLr4 = ctx.R14;
            Funcs.static_2_027F54DC(ctx);
            Recomp.TailJump(ctx, savedLr4, resumePc);
        }

        public static void static_2_027F52E8(RecompContext ctx)
        {
            Recomp.NoteEntry(41898728u);
            uint resumePc = (ctx.R14 & 0xFFFFFFFEu);
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(41898768u)) goto resume_24;
            if (Recomp.TakePendingResume(41898788u)) goto resume_50;
            if (Recomp.TakePendingResume(41898884u)) goto resume_97;
            }
            Scheduler.Cycles += 44;
            Recomp.NoteBlock(ctx, 41898728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41898728u);
            // The record offset R10*24 is saved at [SP] because R0 is overwritten by the calls
            // that follow and is reloaded at the field comparison.
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R0 = ctx.R10 * ctx.R0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R5 = ctx.R4 + ctx.R0;
            // A zero first halfword means the record is empty, so the code skips straight to the
            // next index.
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_97;
            }
            Scheduler.Cycles += 12;
            // The routine calls FUN_027EAFF8 twice, first with the record's offset 4 and SP+20,
            // then with offset 10 and SP+26. A zero result from either call skips the record.
            ctx.R0 = ctx.R5 + 4u;
            ctx.R1 = ctx.R13 + 20u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41898768u;
            Recomp.PushActiveCall(41898768u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898768u)) return;
            resume_24:
            Scheduler.Cycles += 8;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_97;
            }
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R5 + 10u;
            ctx.R1 = ctx.R13 + 26u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41898788u;
            Recomp.PushActiveCall(41898788u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898788u)) return;
            resume_50:
            Scheduler.Cycles += 8;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            } else {
                Scheduler.Cycles += 32;
                // The record halfword at offset 16 and the one at SP+32 are compared on bits 4..15
                // only. Shifting left 16 and then right 20 keeps those bits, so 0x1237 and 0x1234
                // both give 0x123 and count as a match.
                ctx.R0 = Loads.Halfword(ctx.R5 + 16u);
                ctx.R2 = Loads.Halfword(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R2 << 16;
                ctx.R1 = ctx.R1 >> 20;
                uint shiftedR0 = ctx.R0 >> 20;
                uint diffFields = ctx.R1 - shiftedR0;
                ctx.N = (int)diffFields < 0;
                ctx.Z = diffFields == 0u;
                ctx.C = ctx.R1 >= shiftedR0;
                ctx.V = (int)((ctx.R1 ^ shiftedR0) & (ctx.R1 ^ diffFields)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                } else {
                    Scheduler.Cycles += 28;
                    // The record address is rebuilt from the saved offset because R1 was
                    // overwritten. Since the upper bits match, R11 is the difference of the low
                    // nibbles and falls between -15 and 15.
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R1 = ctx.R4 + ctx.R0;
                    ctx.R0 = Loads.Halfword(ctx.R1 + 16u);
                    ctx.R11 = ctx.R0 - ctx.R2;
                    // This tests the sign bit, so Z set here means R11 is not negative. A negative
                    // difference leaves through static_2_027F54DC.
                    uint signR11 = ctx.R11 & 0x80000000u;
                    ctx.N = (int)signR11 < 0;
                    ctx.Z = signR11 == 0u;
                    ctx.C = true;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 22;
                        uint savedLr1 = ctx.R14;
                        Funcs.static_2_027F54DC(ctx);
                        Recomp.TailJump(ctx, savedLr1, resumePc);
                        return;
                    }
                    Scheduler.Cycles += 42;
                    ctx.R0 = Loads.Halfword(ctx.R1 + 2u);
                    ctx.R1 = Loads.Halfword(ctx.R8 + 32u);
                    // The difference is multiplied by the record halfword at offset 2, and the
                    // product is saved at SP+8. R9 is then the halfword at R8+32 minus that
                    // product.
                    Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                    ctx.R0 = ctx.R11 * ctx.R0;
                    Memory.Write32(ctx.R13 + 8u, ctx.R0);
                    // With R11 = 3 and a field of 10, the product is 30. If R8+32 holds 50, then
                    // R9 = 20 goes to static_2_027F5390. If it holds 30, the zero result goes to
                    // static_2_027F54DC, and if it holds 25, the result -5 also goes to
                    // static_2_027F54DC.
                    uint diffR1 = ctx.R1 - ctx.R0;
                    ctx.N = (int)diffR1 < 0;
                    ctx.Z = diffR1 == 0u;
                    ctx.C = ctx.R1 >= ctx.R0;
                    ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ diffR1)) < 0;
                    ctx.R9 = diffR1;
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        uint savedLr2 = ctx.R14;
                        Funcs.static_2_027F54DC(ctx);
                        Recomp.TailJump(ctx, savedLr2, resumePc);
                        return;
                    }
                    Scheduler.Cycles += 8;
                    uint signR9 = ctx.R9 & 0x80000000u;
                    ctx.N = (int)signR9 < 0;
                    ctx.Z = signR9 == 0u;
                    ctx.C = true;
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        uint savedLr3 = ctx.R14;
                        Funcs.static_2_027F5390(ctx);
                        Recomp.TailJump(ctx, savedLr3, resumePc);
                        return;
                    }
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    uint savedLr4 = ctx.R14;
                    Funcs.static_2_027F54DC(ctx);
                    Recomp.TailJump(ctx, savedLr4, resumePc);
                    return;
                }
            }
            // Skipped records land here. R10 moves to the next index and control passes to
            // FUN_027F5388 with no TailJump.
            resume_97:
            Scheduler.Cycles += 4;
            ctx.R10 = ctx.R10 + 1u;
            Funcs.FUN_027F5388(ctx);
        }
    }
}
