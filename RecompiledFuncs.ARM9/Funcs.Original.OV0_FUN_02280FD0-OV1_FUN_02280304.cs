/*
 * Three routines run as ARM9 code against a shared RecompContext. Registers live in ctx, and
 * memory goes through Write32, Read32 and Loads.Word. Each block adds its cost to Scheduler.Cycles
 * and yields to HandleEvents once that reaches NextEvent. Each routine can re-enter at an internal
 * label when a resume is pending. On return, each compares the return address with the caller's
 * R14 to choose between a plain return and a jump. OV0_FUN_02280FD0 walks a list of word pairs
 * ended by a zero first word, rewriting each covered word with a running 24-bit XOR state and
 * calling two helpers per range. The two Thumb routines classify R0, or score the table it points
 * at.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes in R0 a pointer to pairs of words. For each pair it derives a start address
            /// and a byte count, rewrites the words in that range according to OV0_FUN_02280F94's
            /// answer for each word, and hands the range to OV0_FUN_02280F6C. It then zeroes the
            /// pair, moves 8 bytes on, and restores R4–R10 before returning.
            /// </summary>
            public static void OV0_FUN_02280FD0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2280FD0u);
                // _entryMode is the caller's return address with bit 0 cleared; every return path
                // compares against it to tell an ordinary return from a jump elsewhere.
                uint _entryMode = (ctx.R14 & ~1u);
                // With a resume pending, the first label address it matches is taken and execution
                // jumps straight there, skipping the register save below, so the saved frame must
                // already sit at R13.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2280FF0u)) goto L_2280FF0;
                    if (Recomp.TakePendingResume(0x228101Cu)) goto L_228101C;
                    if (Recomp.TakePendingResume(0x2281024u)) goto L_2281024;
                    if (Recomp.TakePendingResume(0x228103Cu)) goto L_228103C;
                    if (Recomp.TakePendingResume(0x2281068u)) goto L_2281068;
                    if (Recomp.TakePendingResume(0x2281074u)) goto L_2281074;
                    if (Recomp.TakePendingResume(0x228108Cu)) goto L_228108C;
                    if (Recomp.TakePendingResume(0x2281098u)) goto L_2281098;
                    if (Recomp.TakePendingResume(0x22810A8u)) goto L_22810A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280FC0u, 4, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280FE0u, 4, false);
                Recomp.NoteBlock(ctx, 0x2280FD0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2280FD0u); }
                var oldSP = ctx.R13;
                // Frame of 8 words: R4–R10 then R14 at the top, in the same order the epilogue at
                // L_22810A8 reloads them.
                var addr = oldSP-32;
                Write32(addr+0, ctx.R4);
                Write32(addr+4, ctx.R5);
                Write32(addr+8, ctx.R6);
                Write32(addr+12, ctx.R7);
                Write32(addr+16, ctx.R8);
                Write32(addr+20, ctx.R9);
                Write32(addr+24, ctx.R10);
                Write32(addr+28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
                ctx.R13 = oldSP-32;
                // R9 keeps the list pointer for the whole walk, since R0 is reused as scratch and
                // as the return register of both calls.
                ctx.R9 = ctx.R0;
                ctx.R0 = 0x0;
                // With R1 = R9 - 12, these three stores clear the words at R9-4, R9-8 and R9-12,
                // the three words just before the first pair.
                ctx.R1 = ctx.R9-0xC;
                Write32(ctx.R1+8, ctx.R0);
                Write32(ctx.R1+4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x22810C4u);
                // R7 stays fixed for every pair and is subtracted from each pair's second word
                // when the byte count is derived.
                ctx.R7 = 0x2281FA0;
                Write32(ctx.R9-0xC, ctx.R0);
            // Head of the outer loop, one round per pair.
            L_2280FF0: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280FE0u, 4, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281000u, 6, false);
                Recomp.NoteBlock(ctx, 0x2280FF0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2280FF0u); }
                // R8 = first word - 0x1600 is the start, R4 = second word - R7 - 0x1600 is the
                // byte count, and R5 = R8 + (R4 rounded down to a multiple of 4) is the end.
                // Example: R4 = 0x13 rounds to 0x10, so four words are walked. The 1 to 3 leftover
                // bytes are skipped by the walk, but R4 is still passed whole to OV0_FUN_02280F6C.
                ctx.R0 = Loads.Word(ctx.R9+0x4);
                ctx.R1 = Loads.Word(ctx.R9);
                ctx.R0 = ctx.R0-ctx.R7;
                ctx.R4 = ctx.R0-0x1600;
                ctx.R8 = ctx.R1-0x1600;
                ctx.R0 = ctx.R4 & 0xFFFFFFFC;
                ctx.R5 = ctx.R8+ctx.R0;
                // An unsigned start >= end skips the word walk and goes straight to the
                // OV0_FUN_02280F6C call. This happens when the count rounds to zero or the end
                // wraps below the start.
                uint THREG = ctx.R8;
                uint TVAR = ctx.R5;
                uint RESVAR = THREG - TVAR;
                ctx.N = (int)(RESVAR) < 0;
                ctx.Z = RESVAR == 0;
                ctx.C = THREG >= TVAR;
                ctx.V = ((int)((THREG ^ TVAR) & (THREG ^ RESVAR)) < 0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x22810C8u);
                // R6 is the running XOR state, reset to this seed for each pair; its top byte is
                // dropped at the first update. R10 is -0x582 as a 32-bit value, used to adjust the
                // low 24 bits.
                ctx.R6 = 0xF0618C46;
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2281098u, false);
                    goto L_2281098;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281000u, 1, false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x22810CCu);
                ctx.R10 = 0xFFFFFA7E;
            }
            L_228101C: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281000u, 1, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281020u, 1, false);
                Recomp.NoteBlock(ctx, 0x228101Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x228101Cu); }
                // Each word goes in R0 to OV0_FUN_02280F94, whose R0 result selects the rewrite: 1
                // or 3 go to L_228103C, 2 to L_2281068, and anything else to L_2281074.
                ctx.R0 = Loads.Word(ctx.R8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2280F94u, false);
                ctx.R14 = 0x2281024u;
                Recomp.PushActiveCall(0x2281024u);
                Funcs.OV0_FUN_02280F94(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind, this method returns at once unless the unwind
                // can resume here at the return address.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2281024u)) { return; }
            }
            L_2281024: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281020u, 2, false);
                var tmp = ctx.R0-0x1;
                ctx.Z = (tmp == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228103Cu, false);
                    goto L_228103C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281020u, 2, false);
                var tmp2 = ctx.R0-0x2;
                ctx.Z = (tmp2 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2281068u, false);
                    goto L_2281068; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281020u, 2, false);
                var tmp3 = ctx.R0-0x3;
                ctx.Z = (tmp3 == 0);
                // Only a value other than 3 branches; 3 falls through into the same rewrite as 1.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2281074u, false);
                    goto L_2281074; }
            }
            L_228103C: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281020u, 1, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281040u, 8, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281060u, 2, false);
                // Adds R10 to the low 24 bits modulo 2^24 and flips bit 24, keeping the rest of
                // the top byte. Example: 0x12000600 becomes 0x1300007E (0x600 - 0x582 = 0x7E), and
                // the state becomes (R6 ^ 0x13) & 0xFFFFFF.
                ctx.R1 = Loads.Word(ctx.R8);
                ctx.R0 = ctx.R1&0x00FFFFFF;
                ctx.R1 = ctx.R1&0xFF000000;
                ctx.R0 = ctx.R0+ctx.R10;
                ctx.R1 = ctx.R1^0x01000000;
                ctx.R0 = ctx.R0&0x00FFFFFF;
                ctx.R1 = ctx.R1|ctx.R0;
                ctx.R0 = ctx.R6^(ctx.R1>>24);
                Write32(ctx.R8, ctx.R1);
                ctx.R6 = ctx.R0&0x00FFFFFF;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x228108Cu, false);
                goto L_228108C;
            }
            L_2281068: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281060u, 3, false);
                // Flips bit 24 in memory and then falls into L_2281074, which reloads the word so
                // its XOR step sees the flipped value.
                ctx.R0 = Loads.Word(ctx.R8);
                ctx.R0 = ctx.R0^0x01000000;
                Write32(ctx.R8, ctx.R0);
            }
            L_2281074: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281060u, 3, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281080u, 3, false);
                // Stores word ^ state. Since R0 = R6 ^ R1 gives back the loaded word, the new
                // state is (word ^ (stored >> 8)) & 0xFFFFFF. Example: word 0x100 with state 0x1
                // stores 0x101, and the state becomes 0x100 ^ 0x1 = 0x101.
                ctx.R0 = Loads.Word(ctx.R8);
                ctx.R1 = ctx.R0^ctx.R6;
                ctx.R0 = ctx.R6^ctx.R1;
                ctx.R0 = ctx.R0^(ctx.R1>>8);
                Write32(ctx.R8, ctx.R1);
                ctx.R6 = ctx.R0&0x00FFFFFF;
            }
            L_228108C: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281080u, 3, false);
                // Unsigned compare of the advanced pointer with R5; the walk repeats until R8
                // reaches or passes the end.
                ctx.R8 = ctx.R8+0x4;
                uint THREG = ctx.R8;
                uint TVAR = ctx.R5;
                uint RESVAR = THREG - TVAR;
                ctx.N = (int)(RESVAR) < 0;
                ctx.Z = RESVAR == 0;
                ctx.C = THREG >= TVAR;
                ctx.V = ((int)((THREG ^ TVAR) & (THREG ^ RESVAR)) < 0);
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228101Cu, false);
                    goto L_228101C; }
            }
            L_2281098: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2281080u, 2, false);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22810A0u, 2, false);
                // After the walk, OV0_FUN_02280F6C gets the same start (first word - 0x1600) in R0
                // and the unrounded count R4 in R1.
                ctx.R0 = Loads.Word(ctx.R9);
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R0-0x1600;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2280F6Cu, false);
                ctx.R14 = 0x22810A8u;
                Recomp.PushActiveCall(0x22810A8u);
                Funcs.OV0_FUN_02280F6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22810A8u)) { return; }
            }
            L_22810A8: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22810A0u, 6, false);
                // The handled pair is cleared and R9 advances 8 bytes. A nonzero first word in the
                // next pair starts another round, so the first pair is always handled and the list
                // must end with a zero first word.
                ctx.R0 = 0x0;
                Write32(ctx.R9+0x4, ctx.R0);
                Write32(ctx.R9, ctx.R0);
                ctx.R9 = ctx.R9+0x8;
                ctx.R0 = Loads.Word(ctx.R9);
                uint THREG = ctx.R0;
                uint TVAR = 0x0;
                uint RESVAR = THREG - TVAR;
                ctx.N = (int)(RESVAR) < 0;
                ctx.Z = RESVAR == 0;
                ctx.C = THREG >= TVAR;
                ctx.V = ((int)((THREG ^ TVAR) & (THREG ^ RESVAR)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2280FF0u, false);
                    goto L_2280FF0; }
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22810C0u, 1, false);
                // Reloads the frame saved at entry; the eighth word is used as the return address.
                var addrStack = ctx.R13;
                ctx.R4 = Read32(addrStack+0);
                ctx.R5 = Read32(addrStack+4);
                ctx.R6 = Read32(addrStack+8);
                ctx.R7 = Read32(addrStack+12);
                ctx.R8 = Read32(addrStack+16);
                ctx.R9 = Read32(addrStack+20);
                ctx.R10 = Read32(addrStack+24);
                var returnAddr = Read32(addrStack+28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrStack, 8, false);
                ctx.R13 = addrStack+32;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                // A return address other than the caller's is resolved here. A label of this
                // method is jumped to, any other address inside the method's range raises a jump
                // error, and anything outside goes to IndirectJump and then TailJump.
                if ((returnAddr & 0xFFFFFFFE) != _entryMode)
                {
                    var _target = returnAddr & ~1u;
                    switch (_target) {
                        case 0x2280FF0: goto L_2280FF0;
                        case 0x228101C: goto L_228101C;
                        case 0x228103C: goto L_228103C;
                        case 0x2281068: goto L_2281068;
                        case 0x2281074: goto L_2281074;
                        case 0x228108C: goto L_228108C;
                        case 0x2281098: goto L_2281098;
                    }
                    if (_target is >= 0x2280FD2 and < 0x2281238)
                        throw Recomp.JumpError(nameof(OV0_FUN_02280FD0), 0x22810C0u, returnAddr);
                    var tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, tailTarget, _entryMode);
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address, so an
                // odd return address continues in Thumb state.
                ctx.WriteCPSR((ctx.CPSR&~0x20u)|((returnAddr&1u)<<5), 0xFF);
            }
            }
            /// <summary>
            /// Thumb routine that sets R0 to 1 when the incoming R0 is 2, 4, 5, 6 or 9, and to 0
            /// for any other value. N and Z are set from the result.
            /// </summary>
            public static void static_3_022802E8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x22802E8u);
                uint _entryMode = (ctx.R14 & ~1u);
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x22802FCu)) goto L_22802FC;
                    if (Recomp.TakePendingResume(0x2280300u)) goto L_2280300;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                Recomp.NoteBlock(ctx, 0x22802E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x22802E8u); }
                // Candidates are compared in ascending order, and the first equal value jumps to
                // L_22802FC.
                var tmp = ctx.R0-0x2;
                ctx.Z = (tmp == 0);
                ctx.C = ctx.R0 >= 0x2;
                ctx.V = ((int)((ctx.R0 ^ 0x2) & (ctx.R0 ^ tmp)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22802FCu, true);
                    goto L_22802FC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                var tmp2 = ctx.R0-0x4;
                ctx.Z = (tmp2 == 0);
                ctx.C = ctx.R0 >= 0x4;
                ctx.V = ((int)((ctx.R0 ^ 0x4) & (ctx.R0 ^ tmp2)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22802FCu, true);
                    goto L_22802FC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                var tmp3 = ctx.R0-0x5;
                ctx.Z = (tmp3 == 0);
                ctx.C = ctx.R0 >= 0x5;
                ctx.V = ((int)((ctx.R0 ^ 0x5) & (ctx.R0 ^ tmp3)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22802FCu, true);
                    goto L_22802FC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                var tmp4 = ctx.R0-0x6;
                ctx.Z = (tmp4 == 0);
                ctx.C = ctx.R0 >= 0x6;
                ctx.V = ((int)((ctx.R0 ^ 0x6) & (ctx.R0 ^ tmp4)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22802FCu, true);
                    goto L_22802FC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                var tmp5 = ctx.R0-0x9;
                ctx.Z = (tmp5 == 0);
                ctx.C = ctx.R0 >= 0x9;
                ctx.V = ((int)((ctx.R0 ^ 0x9) & (ctx.R0 ^ tmp5)) < 0);
                // For 9 the branch is not taken and execution falls into L_22802FC; any unmatched
                // value reaches L_2280300.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2280300u, true);
                    goto L_2280300; }
            L_22802FC: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22802E0u, 2, true);
                ctx.R0 = 0x1;
                ctx.N = (0x1 < 0);
                ctx.Z = 0x1 == 0;
                // The return goes to R14. When it matches the caller's entry mode the method
                // simply returns; otherwise the label switch, range check and indirect jump apply.
                var pc_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_target, (pc_target & 1) != 0);
                if ((pc_target & 0xFFFFFFFE) != _entryMode)
                {
                    var _target = pc_target & ~1u;
                    switch (_target) {
                        case 0x22802FC: goto L_22802FC;
                        case 0x2280300: goto L_2280300;
                    }
                    if (_target is >= 0x22802EA and < 0x2280304)
                        throw Recomp.JumpError(nameof(static_3_022802E8), 0x22802FEu, pc_target);
                    var tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_target);
                    Recomp.TailJump(ctx, tailTarget, _entryMode);
                }
                ctx.WriteCPSR((ctx.CPSR&~0x20u)|((ctx.R14&1u)<<5), 0xFF);
                return;
            }
            L_2280300: {
                // The loop exists so that break can leave to the CPSR update; an exact R14 of
                // 0x22802FC is sent to L_22802FC before the masked switch.
                do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 2, true);
                ctx.R0 = 0x0;
                ctx.N = (0x0 < 0);
                ctx.Z = 0x0 == 0;
                var pc_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_target, (pc_target & 1) != 0);
                if ((pc_target & 0xFFFFFFFE) == _entryMode) break;
                if (pc_target == (0x22802FC)) {
                    goto L_22802FC; }
                {
                    var _target = pc_target & ~1u;
                    switch (_target) {
                        case 0x22802FC: goto L_22802FC;
                        case 0x2280300: goto L_2280300;
                    }
                    if (_target is >= 0x22802EA and < 0x2280304)
                        throw Recomp.JumpError(nameof(static_3_022802E8), 0x2280302u, pc_target);
                    var tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_target);
                    Recomp.TailJump(ctx, tailTarget, _entryMode);
                }
                break;
                } while (true);
                ctx.WriteCPSR((ctx.CPSR&~0x20u)|((ctx.R14&1u)<<5), 0xFF);
            }
            }
            /// <summary>
            /// Thumb routine that reads eight words at R0, keeps the low 4 bits of each, and sums
            /// them with any value of 10 or more counted as 10. If any value was exactly 1 and
            /// adding 10 keeps the sum at or below 21, 10 is added. Examples: 1, 9 and six zeros
            /// give 10, then 20. 1, 13 and 5 give 16, and since 26 would exceed 21, 16 is returned
            /// in R0.
            /// </summary>
            public static void OV1_FUN_02280304(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2280304u);
                uint _entryMode = (ctx.R14 & ~1u);
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2280310u)) goto L_2280310;
                    if (Recomp.TakePendingResume(0x228031Eu)) goto L_228031E;
                    if (Recomp.TakePendingResume(0x2280320u)) goto L_2280320;
                    if (Recomp.TakePendingResume(0x2280326u)) goto L_2280326;
                    if (Recomp.TakePendingResume(0x228033Au)) goto L_228033A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 6, true);
                Recomp.NoteBlock(ctx, 0x2280304u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2280304u); }
                var oldSP = ctx.R13;
                var addr = oldSP-16;
                Write32(addr+0, ctx.R4);
                Write32(addr+4, ctx.R5);
                Write32(addr+8, ctx.R6);
                Write32(addr+12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = oldSP-16;
                // R4 is the running sum, R5 the word index, R6 the found-1 flag, R2 the value 1
                // copied into R6, and R1 the 0xF mask.
                ctx.R4 = 0x0;
                ctx.R6 = 0x0;
                ctx.R5 = 0x0;
                ctx.R2 = 0x1;
                ctx.R1 = 0xF;
            L_2280310: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 5, true);
                Recomp.NoteBlock(ctx, 0x2280310u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2280310u); }
                // Signed less-than against 10 (N != V): masked values 0–9 are added as they are,
                // while 10–15 add 10.
                ctx.R3 = ctx.R5<<2;
                ctx.R3 = Loads.Word(ctx.R0+ctx.R3);
                ctx.R3 = ctx.R3&ctx.R1;
                uint ts_a = ctx.R3;
                uint ts_b = 0xA;
                uint ts_r = ts_a-ts_b;
                ctx.N = ((int)ts_r) < 0; ctx.V = (((int)((ts_a ^ ts_b) & (ts_a ^ ts_r))) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228031Eu, true);
                    goto L_228031E; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 2, true);
                ctx.R4 = ctx.R4+0xA;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2280320u, true);
                goto L_2280320;
            }
            L_228031E: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280300u, 1, true);
                ctx.R4 = ctx.R4+ctx.R3;
            }
            L_2280320: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 2, true);
                // Only a masked value of exactly 1 sets the flag; values of 10 or more reach here
                // unchanged and so never set it.
                var tmp = ctx.R3-0x1;
                ctx.Z = (tmp == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2280326u, true);
                    goto L_2280326; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 1, true);
                ctx.R6 = ctx.R2;
            }
            L_2280326: {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 3, true);
                // Loops while the incremented index is below 8, so indexes 0 through 7 are read.
                ctx.R5 = ctx.R5+0x1;
                uint ts_a = ctx.R5;
                uint ts_b = 0x8;
                uint ts_r = ts_a-ts_b;
                ctx.N = ((int)ts_r) < 0; ctx.V = (((int)((ts_a ^ ts_b) & (ts_a ^ ts_r))) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2280310u, true);
                    goto L_2280310; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 2, true);
                // A clear flag skips the bonus. Otherwise sum + 10 is kept only if it is not
                // greater than 0x15 (21), tested as signed greater-than.
                ctx.R6 = ctx.R6;
                ctx.Z = (ctx.R6 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228033Au, true);
                    goto L_228033A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0+0xA;
                ts_a = ctx.R0;
                ts_b = 0x15;
                ts_r = ts_a-ts_b;
                ctx.N = ((int)ts_r) < 0;
                ctx.Z = ts_r == 0;
                ctx.V = (((int)((ts_a ^ ts_b) & (ts_a ^ ts_r))) < 0);
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228033Au, true);
                    goto L_228033A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 1, true);
                ctx.R4 = ctx.R0;
            }
            L_228033A: {
                do {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2280320u, 2, true);
                // The sum is moved to R0 with flags set from it. Then R4–R6 are restored from the
                // frame, and the fourth word is the return address.
                ctx.R0 = ctx.R4+0x0;
                ctx.N = (((int)(ctx.R0 + 0x0)) < 0);
                ctx.Z = ctx.R0 == 0x0;
                ctx.C = (ctx.R0<ctx.R4);
                ctx.V = ((int)((ctx.R4 ^ ctx.R0) & (0x0 ^ ctx.R0)) < 0);
                var addrStack = ctx.R13;
                ctx.R4 = Read32(addrStack+0);
                ctx.R5 = Read32(addrStack+4);
                ctx.R6 = Read32(addrStack+8);
                var returnAddr = Read32(addrStack+12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addrStack, 4, false);
                ctx.R13 = addrStack+16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
                // A match with the entry mode ends the loop. Otherwise an even return address
                // equal to a label is dispatched first; the masked switch, the in-range jump error
                // and the indirect jump follow.
                if ((returnAddr & 0xFFFFFFFE) == _entryMode) break;
                if (returnAddr is (0x2280310 or 0x228031E or 0x2280320 or 0x2280326 or 0x228033A)) {
                    switch (returnAddr) {
                        case 0x2280310: goto L_2280310;
                        case 0x228031E: goto L_228031E;
                        case 0x2280320: goto L_2280320;
                        case 0x2280326: goto L_2280326;
                        case 0x228033A: goto L_228033A;
                    }
                }
                {
                    var _target = returnAddr & ~1u;
                    switch (_target) {
                        case 0x2280310: goto L_2280310;
                        case 0x228031E: goto L_228031E;
                        case 0x2280320: goto L_2280320;
                        case 0x2280326: goto L_2280326;
                        case 0x228033A: goto L_228033A;
                    }
                    if (_target is >= 0x2280306 and < 0x2280380)
                        throw Recomp.JumpError(nameof(OV1_FUN_02280304), 0x228033Cu, returnAddr);
                    var tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, tailTarget, _entryMode);
                }
                break;
                } while (true);
                ctx.WriteCPSR((ctx.CPSR&~0x20u)|((ctx.R14&1u)<<5), 0xFF);
            }
            }
        }
    }
}
