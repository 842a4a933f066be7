/*
 * Runs a recompiled ARM9 Thumb routine that takes six arguments (R0–R3 plus two stack words),
 * returns early if any is zero, and otherwise drives three routines whose addresses sit at offsets
 * 16, 20 and 24 of the structure given by the second stack word, always passing the word at offset
 * 8 first. A key (R3, length from the first stack word) longer than the word at offset 4 is first
 * run through those routines and replaced by their result. The key is then XORed with 0x36 into
 * one 64-byte stack buffer and with 0x5C into another, each padded to the offset-4 length, and
 * each buffer opens a pass through the same three routines. The first pass also feeds the R1/R2
 * data and hands over the offset-12 pointer, which the second pass feeds before its final call
 * receives the original R0. The body is a switch over guest addresses so execution can restart at
 * any entry of ResumePoints after a call unwinds.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Guest addresses where execution can pick up inside this method: the return address
            /// of each call plus every branch target. Entry matches them against a pending resume,
            /// and the exit path continues at a popped address found here instead of throwing.
            /// </summary>
            private static readonly uint[] ResumePoints_0200CEB4 = {
                0x200CEE8, 0x200CEF2, 0x200CEFC, 0x200CEFE, 0x200CF08,
                0x200CF14, 0x200CF1E, 0x200CF28, 0x200CF2E, 0x200CF38,
                0x200CF42, 0x200CF4A, 0x200CF54, 0x200CF60, 0x200CF6A,
                0x200CF74, 0x200CF7A, 0x200CF84, 0x200CF8E, 0x200CF96,
            };

            public static void FUN_0200CEB4(RecompContext ctx) {
                NoteEntry(0x200CEB4);
                // The caller's return address with the Thumb bit cleared; the final pop is
                // compared against it to choose between a plain return and a jump elsewhere.
                uint func_end = ctx.R14 & ~1u;

                // Sets N, Z, C, V as an ARM compare would: C means no borrow (unsigned a >= b) and
                // V is signed overflow. Example: a = 0x80000000, b = 1 gives d = 0x7FFFFFFF;
                // (a^b)&(a^d) = 0x80000001 is negative, so V is set.
                void SetSubtractFlags(uint a, uint b) {
                    uint d = a - b;
                    ctx.N = (int)d < 0;
                    ctx.Z = d == 0;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ d))) < 0;
                }

                // Only Z and C change; with b = 0, C is always true, so the `!C || Z` tests after
                // it reduce to "a is zero".
                void SetCompareZC(uint a, uint b) {
                    uint d = a - b;
                    ctx.Z = d == 0;
                    ctx.C = a >= b;
                }

                // With b = 0, as every call here uses, the result equals a, C and V come out false
                // and Z reports whether a was zero, which is how the R2 argument is tested at
                // entry.
                uint AddWithFlags(uint a, uint b) {
                    uint l = a + b;
                    ctx.N = (int)l < 0;
                    ctx.Z = l == 0;
                    ctx.C = l < a;
                    ctx.V = ((int)((a ^ l) & (b ^ l))) < 0;
                    return l;
                }

                // Charges the branch cost and returns the target so a case can write `pc =
                // Jump(x); break;` and loop back into the switch.
                uint Jump(uint target) {
                    Cycles += JumpCycles(target, true);
                    return target;
                }

                // Sets R14 to the resume address with bit 0 set so the callee returns in Thumb
                // state, then runs it through LookupFunc. A false result, when IsUnwinding stays
                // set and TryResumeAt fails, makes each call site return from this method at once;
                // a later entry with a pending resume continues at that address through
                // ResumePoints_0200CEB4.
                bool CallAndResume(uint target, uint resumeAt) {
                    ctx.R14 = resumeAt | 1u;
                    Cycles += JumpCycles(target, (target & 1u) != 0);
                    LookupFunc(target).Invoke(ctx);
                    return !IsUnwinding || TryResumeAt(resumeAt);
                }

                uint pc = 0x200CEB4;
                // Only the first matching resume point is taken; with none pending, execution
                // starts at the entry address.
                if (HasPendingResume) {
                    foreach (uint point in ResumePoints_0200CEB4) {
                        if (TakePendingResume(point)) {
                            pc = point;
                            break;
                        }
                    }
                }

                while (true) {
                    switch (pc) {
                    case 0x200CEB4: {
                        Cycles += FetchCycles(0x200CEA0, 6, true) + FetchCycles(0x200CEC0, 4, true); NoteBlock(ctx, 0x200CEB4); if (Cycles >= NextEvent) HandleEvents(ctx, 0x200CEB4);
                        // Pushes R3–R7 and R14 as six words, then reserves 200 bytes. In that
                        // frame, offset 0 keeps the R0 argument, offset 4 the R2 argument, 8..71
                        // and 72..135 are the two pad buffers and 136 onward receives the
                        // shortened key.
                        uint frame = ctx.R13 - 24;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4, ctx.R4);
                        Write32(frame + 8, ctx.R5);
                        Write32(frame + 12, ctx.R6);
                        Write32(frame + 16, ctx.R7);
                        Write32(frame + 20, ctx.R14);
                        Cycles -= SequentialSaving(frame, 6, true);
                        ctx.R13 = frame;
                        ctx.R13 = ctx.R13 - 200;
                        Write32(ctx.R13, ctx.R0);
                        ctx.R7 = ctx.R1;
                        ctx.R6 = ctx.R3;
                        Write32(ctx.R13 + 4, ctx.R2);
                        // The stack arguments lie past the 200-byte frame and the 24 pushed bytes,
                        // hence 224 and 228: R5 is the key length and R4 the structure holding the
                        // routine addresses and sizes.
                        ctx.R5 = Word(ctx.R13 + 224);
                        ctx.R4 = Word(ctx.R13 + 228);
                        // Any of the six arguments being zero sends control straight to the
                        // epilogue without calling anything.
                        SetSubtractFlags(ctx.R0, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true);
                        SetSubtractFlags(ctx.R7, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true);
                        ctx.R0 = AddWithFlags(ctx.R2, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true);
                        SetSubtractFlags(ctx.R6, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true);
                        SetSubtractFlags(ctx.R5, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true);
                        SetSubtractFlags(ctx.R4, 0);
                        if (ctx.Z) { pc = Jump(0x200CF96); break; }
                        Cycles += FetchCycles(0x200CEC0, 2, true) + FetchCycles(0x200CEE0, 1, true); ctx.R0 = Word(ctx.R4 + 4);
                        SetSubtractFlags(ctx.R5, ctx.R0);
                        // Unsigned "lower or same": a key length no greater than the word at R4+4
                        // is used as is. Example: with that word 64, length 64 skips ahead, while
                        // 65 goes through the three calls below.
                        if (!ctx.C || ctx.Z) { pc = Jump(0x200CEFE); break; }
                        Cycles += FetchCycles(0x200CEE0, 3, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R4 + 16);
                        if (!CallAndResume(ctx.R1, 0x200CEE8)) return;
                        pc = 0x200CEE8;
                        break;
                    }
                    case 0x200CEE8:
                        Cycles += FetchCycles(0x200CEE0, 5, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R3 = Word(ctx.R4 + 20);
                        ctx.R1 = ctx.R6;
                        ctx.R2 = AddWithFlags(ctx.R5, 0);
                        if (!CallAndResume(ctx.R3, 0x200CEF2)) return;
                        pc = 0x200CEF2;
                        break;
                    case 0x200CEF2:
                        // The routine at R4+24 is handed sp+136; R6 then points there, so those
                        // bytes become the key and the word at R4 becomes its length.
                        Cycles += FetchCycles(0x200CEE0, 5, true); ctx.R6 = ctx.R13 + 136; ctx.R0 = Word(ctx.R4 + 8); ctx.R2 = Word(ctx.R4 + 24);
                        ctx.R1 = AddWithFlags(ctx.R6, 0);
                        if (!CallAndResume(ctx.R2, 0x200CEFC)) return;
                        pc = 0x200CEFC;
                        break;
                    case 0x200CEFC:
                        Cycles += FetchCycles(0x200CEE0, 1, true); ctx.R5 = Word(ctx.R4);
                        pc = 0x200CEFE;
                        break;
                    case 0x200CEFE:
                        // R0 is the byte index shared by this copy loop and the padding loop after
                        // it; a zero key length skips the copy and leaves the index at 0.
                        Cycles += FetchCycles(0x200CEE0, 1, true) + FetchCycles(0x200CF00, 2, true); ctx.R0 = 0x0;
                        SetCompareZC(ctx.R5, 0);
                        if (!ctx.C || ctx.Z) { pc = Jump(0x200CF14); break; }
                        Cycles += FetchCycles(0x200CF00, 2, true); ctx.R2 = ctx.R13 + 72; ctx.R1 = 0x36;
                        pc = 0x200CF08;
                        break;
                    case 0x200CF08:
                        Cycles += FetchCycles(0x200CF00, 6, true); NoteBlock(ctx, 0x200CF08); if (Cycles >= NextEvent) HandleEvents(ctx, 0x200CF08);
                        // Writes key byte i XOR 0x36 to sp+72+i; the loop is do-while, and the
                        // zero check above keeps it from being entered with a zero length.
                        ctx.R3 = Read8(ctx.R6 + ctx.R0); ctx.R3 = ctx.R3 ^ ctx.R1; Write8(ctx.R2 + ctx.R0, (byte)ctx.R3); ctx.R0 = ctx.R0 + 1;
                        ctx.C = ctx.R0 >= ctx.R5;
                        if (!ctx.C) { pc = Jump(0x200CF08); break; }
                        pc = 0x200CF14;
                        break;
                    case 0x200CF14:
                        // Pads sp+72 with 0x36 from the current index up to the R4+4 length; if
                        // the key already reaches it, nothing is written. Example: key length 20
                        // and R4+4 = 64 writes 44 bytes of 0x36.
                        Cycles += FetchCycles(0x200CF00, 3, true); ctx.R1 = Word(ctx.R4 + 4);
                        SetSubtractFlags(ctx.R0, ctx.R1);
                        if (ctx.C) { pc = Jump(0x200CF28); break; }
                        Cycles += FetchCycles(0x200CF00, 2, true); ctx.R3 = 0x36; ctx.R2 = ctx.R13 + 72;
                        pc = 0x200CF1E;
                        break;
                    case 0x200CF1E:
                        Cycles += FetchCycles(0x200CF00, 1, true) + FetchCycles(0x200CF20, 4, true); NoteBlock(ctx, 0x200CF1E); if (Cycles >= NextEvent) HandleEvents(ctx, 0x200CF1E);
                        Write8(ctx.R2 + ctx.R0, (byte)ctx.R3); ctx.R1 = Word(ctx.R4 + 4);
                        ctx.R0 = ctx.R0 + 1;
                        SetSubtractFlags(ctx.R0, ctx.R1);
                        if (!ctx.C) { pc = Jump(0x200CF1E); break; }
                        pc = 0x200CF28;
                        break;
                    case 0x200CF28:
                        // First pass: R4+16 with the context word, then R4+20 fed the 0x36 buffer
                        // for R4+4 bytes and the R1 data for the length saved at sp+4, then R4+24
                        // handed the R4+12 pointer.
                        Cycles += FetchCycles(0x200CF20, 3, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R4 + 16);
                        if (!CallAndResume(ctx.R1, 0x200CF2E)) return;
                        pc = 0x200CF2E;
                        break;
                    case 0x200CF2E:
                        Cycles += FetchCycles(0x200CF20, 5, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R2 = Word(ctx.R4 + 4); ctx.R3 = Word(ctx.R4 + 20); ctx.R1 = ctx.R13 + 72;
                        if (!CallAndResume(ctx.R3, 0x200CF38)) return;
                        pc = 0x200CF38;
                        break;
                    case 0x200CF38:
                        Cycles += FetchCycles(0x200CF20, 4, true) + FetchCycles(0x200CF40, 1, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R2 = Word(ctx.R13 + 4); ctx.R3 = Word(ctx.R4 + 20);
                        ctx.R1 = AddWithFlags(ctx.R7, 0);
                        if (!CallAndResume(ctx.R3, 0x200CF42)) return;
                        pc = 0x200CF42;
                        break;
                    case 0x200CF42:
                        Cycles += FetchCycles(0x200CF40, 4, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R4 + 12); ctx.R2 = Word(ctx.R4 + 24);
                        if (!CallAndResume(ctx.R2, 0x200CF4A)) return;
                        pc = 0x200CF4A;
                        break;
                    case 0x200CF4A:
                        // Same copy-and-pad as the first buffer but with 0x5C into sp+8; R5 and R6
                        // still describe the key chosen earlier.
                        Cycles += FetchCycles(0x200CF40, 3, true); ctx.R0 = 0x0;
                        SetCompareZC(ctx.R5, 0);
                        if (!ctx.C || ctx.Z) { pc = Jump(0x200CF60); break; }
                        Cycles += FetchCycles(0x200CF40, 2, true); ctx.R2 = ctx.R13 + 8; ctx.R1 = 0x5c;
                        pc = 0x200CF54;
                        break;
                    case 0x200CF54:
                        Cycles += FetchCycles(0x200CF40, 6, true); NoteBlock(ctx, 0x200CF54); if (Cycles >= NextEvent) HandleEvents(ctx, 0x200CF54);
                        ctx.R3 = Read8(ctx.R6 + ctx.R0); ctx.R3 = ctx.R3 ^ ctx.R1; Write8(ctx.R2 + ctx.R0, (byte)ctx.R3); ctx.R0 = ctx.R0 + 1;
                        ctx.C = ctx.R0 >= ctx.R5;
                        if (!ctx.C) { pc = Jump(0x200CF54); break; }
                        pc = 0x200CF60;
                        break;
                    case 0x200CF60:
                        Cycles += FetchCycles(0x200CF60, 3, true); ctx.R1 = Word(ctx.R4 + 4);
                        SetSubtractFlags(ctx.R0, ctx.R1);
                        if (ctx.C) { pc = Jump(0x200CF74); break; }
                        Cycles += FetchCycles(0x200CF60, 2, true); ctx.R3 = 0x5c; ctx.R2 = ctx.R13 + 8;
                        pc = 0x200CF6A;
                        break;
                    case 0x200CF6A:
                        Cycles += FetchCycles(0x200CF60, 5, true); NoteBlock(ctx, 0x200CF6A); if (Cycles >= NextEvent) HandleEvents(ctx, 0x200CF6A);
                        Write8(ctx.R2 + ctx.R0, (byte)ctx.R3); ctx.R1 = Word(ctx.R4 + 4);
                        ctx.R0 = ctx.R0 + 1;
                        SetSubtractFlags(ctx.R0, ctx.R1);
                        if (!ctx.C) { pc = Jump(0x200CF6A); break; }
                        pc = 0x200CF74;
                        break;
                    case 0x200CF74:
                        // Second pass: R4+16, then R4+20 fed the 0x5C buffer and the R4+12 bytes
                        // for the length in the word at R4, then R4+24 handed the original R0
                        // argument saved at sp.
                        Cycles += FetchCycles(0x200CF60, 3, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R4 + 16);
                        if (!CallAndResume(ctx.R1, 0x200CF7A)) return;
                        pc = 0x200CF7A;
                        break;
                    case 0x200CF7A:
                        Cycles += FetchCycles(0x200CF60, 3, true) + FetchCycles(0x200CF80, 2, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R2 = Word(ctx.R4 + 4); ctx.R3 = Word(ctx.R4 + 20); ctx.R1 = ctx.R13 + 8;
                        if (!CallAndResume(ctx.R3, 0x200CF84)) return;
                        pc = 0x200CF84;
                        break;
                    case 0x200CF84:
                        Cycles += FetchCycles(0x200CF80, 5, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R4 + 12); ctx.R2 = Word(ctx.R4); ctx.R3 = Word(ctx.R4 + 20);
                        if (!CallAndResume(ctx.R3, 0x200CF8E)) return;
                        pc = 0x200CF8E;
                        break;
                    case 0x200CF8E:
                        Cycles += FetchCycles(0x200CF80, 4, true); ctx.R0 = Word(ctx.R4 + 8); ctx.R1 = Word(ctx.R13); ctx.R2 = Word(ctx.R4 + 24);
                        if (!CallAndResume(ctx.R2, 0x200CF96)) return;
                        pc = 0x200CF96;
                        break;
                    case 0x200CF96: {
                        // Releases the 200-byte frame and pops the six saved words; the last one
                        // is the return address, not written back to R14.
                        Cycles += 1 + FetchCycles(0x200CF80, 2, true); ctx.R13 = ctx.R13 + 200;
                        uint _ssp = ctx.R13;
                        ctx.R3 = Read32(_ssp);
                        ctx.R4 = Read32(_ssp + 4);
                        ctx.R5 = Read32(_ssp + 8);
                        ctx.R6 = Read32(_ssp + 12);
                        ctx.R7 = Read32(_ssp + 16);
                        uint _wraddr = Read32(_ssp + 20);
                        Cycles -= SequentialSaving(_ssp, 6, false);
                        ctx.R13 = _ssp + 24;
                        Cycles += JumpCycles(_wraddr, (_wraddr & 1u) != 0);
                        uint target = _wraddr & ~1u;
                        // A popped address equal to func_end is the normal return. Otherwise a
                        // resume point continues the switch, an address elsewhere inside this
                        // routine throws, and any other address is reached through IndirectJump
                        // and TailJump.
                        if (target != func_end) {
                            if (Array.IndexOf(ResumePoints_0200CEB4, target) >= 0) { pc = target; break; }
                            // Covers 0x200CEB6 up to but not including 0x200CEB6 + 0xE4 =
                            // 0x200CF9A; the unsigned subtraction wraps addresses below 0x200CEB6
                            // to large values so they fail the test.
                            if (target - 0x200CEB6u < 0xE4u) throw JumpError("FUN_0200CEB4", 0x200CF98, _wraddr);
                            uint returnTo = ctx.R14;
                            IndirectJump(ctx, _wraddr);
                            TailJump(ctx, returnTo, func_end);
                        }
                        // Restores the Thumb bit of CPSR from bit 0 of the return address, matching
                        // an interworking return.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_wraddr & 1u) << 5, 0xFF);
                        return;
                    }
                    }
                }
            }
        }
    }
}
