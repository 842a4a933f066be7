/*
 * Loads a state pointer into R10 (the word at 0x027e4230, then the word 1360 bytes past it) and
 * branches on the halfword at R10. If that halfword isn't 7, the routine fills a block from
 * FUN_038050B8 with 9 and 3, hands it to FUN_0380506C and returns. If it is 7, it walks indices 1
 * to 15 over the mask at R10+386. For each set bit it makes up to two FUN_027E2F00 attempts and,
 * if the bit is still set afterwards, clears it in two masks and zeroes that index's eight-byte
 * slot. A final sequence then either leaves through FUN_027E4238 or sets the state to 2 and sends
 * a 9/0 block. Saved registers and a 0x208-byte local area stay on the emulated stack throughout,
 * and each pending-resume address maps to a label so an unwind can re-enter mid-loop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.Shifter;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E4080(RecompContext ctx) {
            Recomp.NoteEntry(0x027e4080u);
            uint link = ctx.R14 & 0xFFFF_FFFEu;
            // Each address is either the return point of a call below or the start of a block, so
            // a resumed unwind continues from the matching label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e40acu)) goto L0;
                if (Recomp.TakePendingResume(0x027e40bcu)) goto L1;
                if (Recomp.TakePendingResume(0x027e40c4u)) goto L2;
                if (Recomp.TakePendingResume(0x027e40f0u)) goto L3;
                if (Recomp.TakePendingResume(0x027e40fcu)) goto L4;
                if (Recomp.TakePendingResume(0x027e410cu)) goto L5;
                if (Recomp.TakePendingResume(0x027e4128u)) goto L6;
                if (Recomp.TakePendingResume(0x027e412cu)) goto L7;
                if (Recomp.TakePendingResume(0x027e4134u)) goto L8;
                if (Recomp.TakePendingResume(0x027e4138u)) goto L9;
                if (Recomp.TakePendingResume(0x027e4174u)) goto L10;
                if (Recomp.TakePendingResume(0x027e4188u)) goto L11;
                if (Recomp.TakePendingResume(0x027e418cu)) goto L12;
                if (Recomp.TakePendingResume(0x027e4190u)) goto L13;
                if (Recomp.TakePendingResume(0x027e41acu)) goto L14;
                if (Recomp.TakePendingResume(0x027e41bcu)) goto L15;
                if (Recomp.TakePendingResume(0x027e41c0u)) goto L16;
                if (Recomp.TakePendingResume(0x027e41c4u)) goto L17;
                if (Recomp.TakePendingResume(0x027e41d4u)) goto L18;
                if (Recomp.TakePendingResume(0x027e41e8u)) goto L19;
                if (Recomp.TakePendingResume(0x027e420cu)) goto L20;
                if (Recomp.TakePendingResume(0x027e4210u)) goto L21;
                if (Recomp.TakePendingResume(0x027e4214u)) goto L22;
                if (Recomp.TakePendingResume(0x027e4220u)) goto L23;
                if (Recomp.TakePendingResume(0x027e4224u)) goto L24;
            }
            Scheduler.Cycles += 60;
            Recomp.NoteBlock(ctx, 0x027e4080u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e4080u);
            uint r13 = ctx.R13;
            uint spP0 = r13 - 0x28u;
            Memory.Write32(spP0 + 0, ctx.R3);
            Memory.Write32(spP0 + 4, ctx.R4);
            Memory.Write32(spP0 + 8, ctx.R5);
            Memory.Write32(spP0 + 12, ctx.R6);
            Memory.Write32(spP0 + 16, ctx.R7);
            Memory.Write32(spP0 + 20, ctx.R8);
            Memory.Write32(spP0 + 24, ctx.R9);
            Memory.Write32(spP0 + 28, ctx.R10);
            Memory.Write32(spP0 + 32, ctx.R11);
            Memory.Write32(spP0 + 36, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spP0, 10);
            ctx.R13 = r13 - 0x28u;
            // Reserves 0x208 bytes of locals below the ten saved registers. SP and SP+8 are later
            // passed as buffer addresses, and L24 releases the area before popping the registers.
            ctx.R13 = ctx.R13 - 0x208u;
            // R10 is the state pointer for the rest of the routine. R5=1, R6=0 and R7=3 are held
            // as constants: R5 is the bit for the mask shifts, R6 the zero stored into fields, and
            // R7 a value stored and passed.
            ctx.R0 = Word(0x027e4230u);
            ctx.R7 = 3u;
            ctx.R10 = Word(ctx.R0 + 1360u);
            ctx.R5 = 1u;
            ctx.R0 = Halfword(ctx.R10);
            ctx.R6 = (uint)0x0;
            uint t9 = ctx.R0;
            uint d9 = t9 - 7u;
            // These four flag assignments mirror an ARM CMP; a later branch on N != V is a signed
            // less-than.
            ctx.N = (int)d9 < 0;
            ctx.Z = d9 == 0;
            ctx.C = t9 >= 7u;
            ctx.V = (int)((t9 ^ 7u) & (t9 ^ d9)) < 0;
            // State 7 enters the scan loop; any other state takes the short path that writes 9 and
            // 3 and returns.
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L1;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e40acu;
            Recomp.PushActiveCall(0x027e40acu);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e40acu)) return;
L0:
            Scheduler.Cycles += 44;
            ctx.R1 = 9u;
            // Uses the R0 returned by FUN_038050B8 as the block address; L23 then passes that same
            // R0 to FUN_0380506C.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R7);
            Scheduler.Cycles += 22;
            goto L23;
L1:
            Scheduler.Cycles += 22;
            // R8 starts at 1, so bit 0 of the mask is never examined; the loop covers R8 = 1 to
            // 15.
            Memory.Write16(ctx.R10 + 246u, (ushort)ctx.R6);
            ctx.R8 = ctx.R5;
L2:
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027e40c4u);
            // Events are polled at the top of each outer pass and each inner attempt, so a long
            // scan still lets the scheduler run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e40c4u);
            ctx.R0 = ctx.R10 + 256u;
            ctx.R0 = Halfword(ctx.R0 + 130);
            // Tests bit R8 of the halfword at R10+386; R8=3 tests 0x8. A clear bit skips straight
            // to the index increment at L13.
            uint t10 = ctx.R0 & LSL(ctx.R5, ctx.R8 & 0xFFu);
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0;
            ctx.C = LSLCarry(ctx.R5, ctx.R8 & 0xFFu, ctx.C);
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L13;
            }
            Scheduler.Cycles += 28;
            ctx.R0 = ctx.R10 + 296u;
            ctx.R1 = ctx.R8 - 1u;
            ctx.R2 = 6u;
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R2);
            // Six-byte records indexed from 1: R8=3 gives R10+296+12 = R10+308. SP, kept in R4, is
            // the second argument.
            ctx.R0 = (ctx.R1 * ctx.R2) + ctx.R0;
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e40f0u;
            Recomp.PushActiveCall(0x027e40f0u);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e40f0u)) return;
L3:
            Scheduler.Cycles += 12;
            ctx.R9 = (uint)0x0;
            // R9 counts attempts, and R11 holds SP+8, the first argument to each FUN_027E2F00
            // call.
            ctx.R11 = ctx.R13 + 8u;
            Scheduler.Cycles += 22;
            goto L7;
L4:
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x027e40fcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e40fcu);
            ctx.R0 = ctx.R11;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R7;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e410cu;
            Recomp.PushActiveCall(0x027e410cu);
            Funcs.FUN_027E2F00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e410cu)) return;
L5:
            Scheduler.Cycles += 14;
            // Reads the status halfword at offset 4 of the block whose address FUN_027E2F00 leaves
            // in R0.
            ctx.R0 = Halfword(ctx.R0 + 4);
            uint t11 = ctx.R0;
            uint d11 = t11 - 0u;
            ctx.N = (int)d11 < 0;
            ctx.Z = d11 == 0;
            ctx.C = t11 >= 0u;
            ctx.V = (int)((t11 ^ 0u) & (t11 ^ d11)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L8;
            }
            Scheduler.Cycles += 8;
            // Status 7 or 12 increments R9 and goes round again; 0 and any other value leave the
            // inner loop.
            uint t12 = ctx.R0 - 7u;
            ctx.Z = t12 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L6;
            }
            Scheduler.Cycles += 8;
            uint t13 = ctx.R0;
            uint d13 = t13 - 12u;
            ctx.N = (int)d13 < 0;
            ctx.Z = d13 == 0;
            ctx.C = t13 >= 12u;
            ctx.V = (int)((t13 ^ 12u) & (t13 ^ d13)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L8;
            }
L6:
            Scheduler.Cycles += 4;
            ctx.R9 = ctx.R9 + 1u;
L7:
            Scheduler.Cycles += 8;
            uint t14 = ctx.R9;
            uint d14 = t14 - 2u;
            ctx.N = (int)d14 < 0;
            ctx.Z = d14 == 0;
            ctx.C = t14 >= 2u;
            ctx.V = (int)((t14 ^ 2u) & (t14 ^ d14)) < 0;
            // Signed R9 < 2, so there are at most two FUN_027E2F00 calls per index; after a second
            // 7 or 12, control falls to L8.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                goto L4;
            }
L8:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4138u;
            Recomp.PushActiveCall(0x027e4138u);
            // Every path from here reaches exactly one FUN_037FE598 call, at L12 or after the mask
            // update, before the index advances.
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4138u)) return;
L9:
            Scheduler.Cycles += 20;
             ctx.R2 = ctx.R10 + 256u;
             ctx.R3 = Halfword(ctx.R2 + 130);
            // The mask is read again after the calls; if bit R8 is now clear, only FUN_037FE598
            // runs at L12.
            uint t15 = ctx.R3 & LSL(ctx.R5, ctx.R8 & 0xFFu);
            ctx.N = (int)t15 < 0;
            ctx.Z = t15 == 0;
            ctx.C = LSLCarry(ctx.R5, ctx.R8 & 0xFFu, ctx.C);
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 104;
            // Builds a 16-bit mask with bit R8 cleared. R8=3 gives ~0x8 = 0xFFFFFFF7, shifted to
            // 0xFFF70000, so R1>>16 = 0xFFF7. ANDing with it clears that bit and zero-extends to a
            // halfword.
            ctx.R1 = ~LSL(ctx.R5, ctx.R8 & 0xFFu);
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = ctx.R3 & ctx.R1 >> 16;
            Memory.Write16(ctx.R2 + 130u, (ushort)ctx.R3);
             // The same R1 clears bit R8 in the second mask, at R10+134.
             ctx.R2 = Halfword(ctx.R10 + 134);
             ctx.R1 = ctx.R2 & ctx.R1 >> 16;
            Memory.Write16(ctx.R10 + 134u, (ushort)ctx.R1);
            // Eight bytes per index: R8=3 zeroes the words at R10+24+1848 and R10+24+1852.
            ctx.R1 = ctx.R10 + (ctx.R8 << 3);
            Memory.Write32(ctx.R1 + 1848u, ctx.R6);
            Memory.Write32(ctx.R1 + 1852u, ctx.R6);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4174u;
            Recomp.PushActiveCall(0x027e4174u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4174u)) return;
L10:
            Scheduler.Cycles += 20;
            // The shift pair keeps the low 16 bits of R8 as the second argument; 1 is the first
            // and SP the third.
            ctx.R0 = ctx.R8 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R2 = ctx.R13;
            ctx.R0 = 1u;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e4188u;
            Recomp.PushActiveCall(0x027e4188u);
            Funcs.FUN_027E56E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4188u)) return;
L11:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L13;
L12:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4190u;
            Recomp.PushActiveCall(0x027e4190u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4190u)) return;
L13:
            Scheduler.Cycles += 12;
            ctx.R8 = ctx.R8 + 1u;
            uint t16 = ctx.R8;
            uint d16 = t16 - 16u;
            ctx.N = (int)d16 < 0;
            ctx.Z = d16 == 0;
            ctx.C = t16 >= 16u;
            ctx.V = (int)((t16 ^ 16u) & (t16 ^ d16)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                goto L2;
            }
            Scheduler.Cycles += 16;
            // After the scan, SP+8 and 1 go to FUN_027E2CB0, and R4 keeps SP+8 for the later
            // FUN_027E379C call.
            ctx.R4 = ctx.R13 + 8u;
            ctx.R1 = 1u;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e41acu;
            Recomp.PushActiveCall(0x027e41acu);
            Funcs.FUN_027E2CB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e41acu)) return;
L14:
            Scheduler.Cycles += 14;
            // A zero halfword at offset 4 of the returned block continues at L17. A nonzero one
            // leaves through FUN_027E4238 with R0 = 0.
            ctx.R1 = Halfword(ctx.R0 + 4);
            uint t17 = ctx.R1;
            uint d17 = t17 - 0u;
            ctx.N = (int)d17 < 0;
            ctx.Z = d17 == 0;
            ctx.C = t17 >= 0u;
            ctx.V = (int)((t17 ^ 0u) & (t17 ^ d17)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L17;
            }
            Scheduler.Cycles += 4;
            ctx.R0 = (uint)0x0;
L15:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x027e41bcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e41bcu);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e41c0u;
            Recomp.PushActiveCall(0x027e41c0u);
            Funcs.FUN_027E4238(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e41c0u)) return;
L16:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            // This exit skips FUN_0380506C, so no block is sent on this path.
            goto L24;
L17:
            Scheduler.Cycles += 44;
            // The state halfword becomes 3 and R10+194 is zeroed before FUN_027E379C. If its
            // status is nonzero, the routine leaves through L15 with R0 from the word at
            // 0x027e4234, and the state stays 3.
            Memory.Write16(ctx.R10 + 194u, (ushort)ctx.R6);
            Memory.Write16(ctx.R10, (ushort)ctx.R7);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e41d4u;
            Recomp.PushActiveCall(0x027e41d4u);
            Funcs.FUN_027E379C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e41d4u)) return;
L18:
            Scheduler.Cycles += 14;
            ctx.R1 = Halfword(ctx.R0 + 4);
            uint t18 = ctx.R1;
            uint d18 = t18 - 0u;
            ctx.N = (int)d18 < 0;
            ctx.Z = d18 == 0;
            ctx.C = t18 >= 0u;
            ctx.V = (int)((t18 ^ 0u) & (t18 ^ d18)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L19;
            }
            Scheduler.Cycles += 10;
            ctx.R0 = Word(0x027e4234u);
            Scheduler.Cycles += 22;
            goto L15;
L19:
            Scheduler.Cycles += 78;
            // On zero status the state becomes 2, and the word at R10+408 and halfword at R10+406
            // are cleared before FUN_037FE878 gets R10+412, 0 and 80.
            ctx.R0 = 2u;
            Memory.Write16(ctx.R10, (ushort)ctx.R0);
            Memory.Write32(ctx.R10 + 408u, ctx.R6);
            ctx.R0 = ctx.R10 + 256u;
            ctx.R1 = ctx.R6;
            Memory.Write16(ctx.R0 + 150u, (ushort)ctx.R6);
            ctx.R0 = ctx.R10 + 412u;
            ctx.R2 = 80u;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e420cu;
            Recomp.PushActiveCall(0x027e420cu);
            Funcs.FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e420cu)) return;
L20:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027e4210u;
            Recomp.PushActiveCall(0x027e4210u);
            Funcs.FUN_027E1730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4210u)) return;
L21:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4214u;
            Recomp.PushActiveCall(0x027e4214u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4214u)) return;
L22:
            Scheduler.Cycles += 40;
            // Same two-halfword layout as the short path, but the second halfword is 0 instead of
            // 3.
            ctx.R1 = 9u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
L23:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4224u;
            Recomp.PushActiveCall(0x027e4224u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4224u)) return;
L24:
            Scheduler.Cycles += 14;
            // Releases the local area first, then pops the ten saved registers, reversing the
            // prologue.
            ctx.R13 = ctx.R13 + 0x208u;
            uint spP2 = ctx.R13;
            uint spG2 = spP2;
            ctx.R3 = Memory.Read32(spG2 + 0);
            ctx.R4 = Memory.Read32(spG2 + 4);
            ctx.R5 = Memory.Read32(spG2 + 8);
            ctx.R6 = Memory.Read32(spG2 + 12);
            ctx.R7 = Memory.Read32(spG2 + 16);
            ctx.R8 = Memory.Read32(spG2 + 20);
            ctx.R9 = Memory.Read32(spG2 + 24);
            ctx.R10 = Memory.Read32(spG2 + 28);
            ctx.R11 = Memory.Read32(spG2 + 32);
            ctx.R14 = Memory.Read32(spG2 + 36);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spG2, 10);
            ctx.R13 = spP2 + 0x28u;
            uint t19;
            Scheduler.Cycles += CPUTiming.JumpCycles(t19 = ctx.R14, (t19 & 1u) != 0u);
            if ((t19 & 0xFFFF_FFFEu) != link) {
                // A popped LR equal to one of these block starts continues at that label instead
                // of leaving the routine.
                switch (t19 & 0xFFFF_FFFEu) {
                    case 0x027e40bcu: goto L1;
                    case 0x027e40c4u: goto L2;
                    case 0x027e40fcu: goto L4;
                    case 0x027e4128u: goto L6;
                    case 0x027e412cu: goto L7;
                    case 0x027e4134u: goto L8;
                    case 0x027e418cu: goto L12;
                    case 0x027e4190u: goto L13;
                    case 0x027e41bcu: goto L15;
                    case 0x027e41c4u: goto L17;
                    case 0x027e41e8u: goto L19;
                    case 0x027e4220u: goto L23;
                    case 0x027e4224u: goto L24;
                }
                // Other addresses from 0x027e4082 up to 429 bytes on lie inside the body without a
                // label and raise JumpError; 0x027e4100 is 126 bytes in. Anything outside is an
                // indirect jump followed by a tail return toward the entry LR.
                if (((t19 & 0xFFFF_FFFEu) - 0x027e4082u) < 430u) throw Recomp.JumpError("FUN_027E4080", 0x027e422cu, t19);
                uint link1 = ctx.R14;
                Recomp.IndirectJump(ctx, t19);
                Recomp.TailJump(ctx, link1, link);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
