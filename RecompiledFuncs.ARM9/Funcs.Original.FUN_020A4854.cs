/*
 * Checks that the signed difference of the words at R0+0x24 and R0+0x28 is at least 1, then calls
 * FUN_020A40B0 with R3 pointing at a stack slot and follows the pointer found in that slot to a
 * record whose words at +0x18 and +0x1C are an array base and a count of 8-byte entries. When the
 * count is positive it decrements it, can first pass the last entry to FUN_020B0008, then passes
 * the dropped entry to FUN_020A414C and the record to FUN_020A48D4. R0 ends as -1 on a failed
 * check, 0 after a pop, or FUN_020A5B64's result when the count is not positive.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes the object in R0 and a flag in R2, and keeps a 16-byte frame of R3, R4, R5 and
            /// the return address at R13 for its whole run.
            /// </summary>
            public static void FUN_020A4854(RecompContext ctx) {
                Recomp.NoteEntry(0x020A4854);
                // The caller's return address with the Thumb bit cleared; each epilogue compares
                // the popped return address with it to tell a plain return from a redirected one.
                uint rFunc = ctx.R14 & ~1U;

                // Each listed address is the instruction after one of the calls below, so a
                // pending resume jumps there without rerunning the prologue; the 16-byte frame at
                // R13 must therefore still be in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A486A)) goto L_020A486A;
                    if (Recomp.TakePendingResume(0x020A4870)) goto L_020A4870;
                    if (Recomp.TakePendingResume(0x020A4878)) goto L_020A4878;
                    if (Recomp.TakePendingResume(0x020A4882)) goto L_020A4882;
                    if (Recomp.TakePendingResume(0x020A489E)) goto L_020A489E;
                    if (Recomp.TakePendingResume(0x020A48B2)) goto L_020A48B2;
                    if (Recomp.TakePendingResume(0x020A48B8)) goto L_020A48B8;
                    if (Recomp.TakePendingResume(0x020A48BC)) goto L_020A48BC;
                    if (Recomp.TakePendingResume(0x020A48C4)) goto L_020A48C4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4840, 6, true) + CPUTiming.FetchCycles(0x020A4860, 2, true);
                Recomp.NoteBlock(ctx, 0x020A4854);
                // Pending scheduler events are handled once, at entry, before any guest state
                // changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4854);
                // Pushes R3, R4, R5 and R14 below R13, lowest address first, so the saved R3 sits
                // at [R13] and the return address at [R13+12].
                uint ea0 = ctx.R13;
                uint ea1 = ea0 - 16;
                Write32(ea1, ctx.R3);
                Write32(ea1 + 4, ctx.R4);
                Write32(ea1 + 8, ctx.R5);
                Write32(ea1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 4, true);
                ctx.R13 = ea0 - 16;
                // R5 and R4 keep the incoming R0 and R2 because, unlike R0-R3, they survive the
                // calls below.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R2;
                ctx.R3 = Word(ctx.R5 + 0x24);
                ctx.R2 = Word(ctx.R5 + 0x28);
                ctx.R2 = ctx.R3 - ctx.R2;
                { uint eb0 = ctx.R2; uint eb1 = 1; uint eb2 = eb0 - eb1; ctx.N = ((int)(eb2)) < 0; ctx.Z = (eb2) == 0; ctx.C = ((eb0) >= (eb1)); ctx.V = ((int)(((eb0 ^ eb1) & (eb0 ^ eb2)))) < 0; }
                // N equal to V is the signed greater-or-equal condition, so only a difference of 1
                // or more goes on to the lookup at L_020A4870.
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4870, true); goto L_020A4870; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4860, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A48C8);
                // R1 gets a fixed address from the literal word charged on the line above, and R0
                // still holds the incoming object.
                ctx.R1 = 0x02108BCF;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
                // The return address carries bit 0 set, which marks a Thumb return. The
                // active-call entry and the resume label use the same address with that bit clear.
                ctx.R14 = 0x020A486B;
                Recomp.PushActiveCall(0x020A486A);
                Funcs.FUN_020B30B4(ctx);
                Recomp.PopActiveCall();
                // During an unwind the function returns at once unless the unwind is to resume
                // here. In that case it falls through to the label as if the call had returned
                // normally.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A486A)) return;
            L_020A486A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4860, 3, true);
                ctx.R0 = 0x00000000;
                { uint eb3 = ~ctx.R0; ctx.N = ((int)(eb3)) < 0; ctx.Z = (eb3) == 0; ctx.R0 = eb3; }
                uint eb4 = ctx.R13;
                uint eb5 = eb4;
                ctx.R3 = Read32(eb5);
                ctx.R4 = Read32(eb5 + 4);
                ctx.R5 = Read32(eb5 + 8);
                // The return address is popped into a local rather than R14, so the code can
                // decide where to go before updating the mode.
                uint eb6 = Read32(eb5 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(eb5, 4, false);
                ctx.R13 = eb4 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(eb6, (eb6 & 1) != 0);
                // A popped address other than rFunc is matched against this function's own labels
                // first. Those labels continue inside this frame.
                if ((eb6 & ~1U) != rFunc) {
                    switch (eb6 & ~1U) {
                        case 0x020A4870: goto L_020A4870;
                        case 0x020A4882: goto L_020A4882;
                        case 0x020A489E: goto L_020A489E;
                        case 0x020A48BC: goto L_020A48BC;
                        default: {
                            // One unsigned compare covers both bounds. 0x020A4856 + 0x7E =
                            // 0x020A48D4, so a target of 0x020A4860 gives 0xA and throws. Any
                            // address below 0x020A4856 wraps to a huge value and is treated as
                            // external.
                            if ((eb6 & ~1U) - 0x020A4856U < 0x7EU) {
                                throw Recomp.JumpError("FUN_020A4854", 0x020A486E, eb6);
                            }
                            uint eb7 = ctx.R14;
                            // Any other target runs as an indirect jump, and TailJump then
                            // continues with the R14 captured just before it.
                            Recomp.IndirectJump(ctx, eb6);
                            Recomp.TailJump(ctx, eb7, rFunc);
                            break;
                        }
                    }
                }
                // Bit 5 (T) is set from the return address's low bit, so the mode matches the code
                // being returned to.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((eb6 & 1) << 5), 0xFF);
                return;
            L_020A4870:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4860, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A48CC);
                ctx.R2 = 0x08000040;
                // R3 is the address of the saved-R3 slot at [R13]. The code below reads a pointer
                // from that slot, and the epilogue reloads R3 from it too, so R3 on return is
                // whatever the slot holds then.
                ctx.R3 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0, true);
                ctx.R14 = 0x020A4879;
                Recomp.PushActiveCall(0x020A4878);
                Funcs.FUN_020A40B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4878)) return;
            L_020A4878:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4860, 2, true);
                uint ef0 = ctx.R0;
                uint ef1 = 0;
                uint ef2 = ef0 - ef1;
                // Only Z decides the branch: any nonzero result from FUN_020A40B0 continues, and
                // zero returns -1.
                ctx.Z = (ef2) == 0; ctx.C = ((ef0) >= (ef1)); ctx.V = ((int)(((ef0 ^ ef1) & (ef0 ^ ef2)))) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4882, true); goto L_020A4882; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4860, 2, true) + CPUTiming.FetchCycles(0x020A4880, 1, true);
                ctx.R0 = 0x00000000;
                { uint ef3 = ~ctx.R0; ctx.N = ((int)(ef3)) < 0; ctx.Z = (ef3) == 0; ctx.R0 = ef3; }
                uint ef4 = ctx.R13;
                uint ef5 = ef4;
                ctx.R3 = Read32(ef5);
                ctx.R4 = Read32(ef5 + 4);
                ctx.R5 = Read32(ef5 + 8);
                uint ef6 = Read32(ef5 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ef5, 4, false);
                ctx.R13 = ef4 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ef6, (ef6 & 1) != 0);
                if ((ef6 & ~1U) != rFunc) {
                    switch (ef6 & ~1U) {
                        case 0x020A4870: goto L_020A4870;
                        case 0x020A4882: goto L_020A4882;
                        case 0x020A489E: goto L_020A489E;
                        case 0x020A48BC: goto L_020A48BC;
                        default: {
                            if ((ef6 & ~1U) - 0x020A4856U < 0x7EU) {
                                throw Recomp.JumpError("FUN_020A4854", 0x020A4880, ef6);
                            }
                            uint ef7 = ctx.R14;
                            Recomp.IndirectJump(ctx, ef6);
                            Recomp.TailJump(ctx, ef7, rFunc);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ef6 & 1) << 5), 0xFF);
                return;
            L_020A4882:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4880, 5, true);
                // R0-R3 do not survive the call, so the chain is rebuilt from memory: the pointer
                // in [R13], then its word at +4 (the record), then the entry count at +0x1C.
                ctx.R0 = Word(ctx.R13);
                ctx.R2 = Word(ctx.R0 + 4);
                ctx.R1 = Word(ctx.R2 + 0x1C);
                uint eb8 = ctx.R1;
                uint eb9 = 0;
                uint eba = eb8 - eb9;
                ctx.N = ((int)(eba)) < 0; ctx.Z = (eba) == 0; ctx.V = ((int)(((eb8 ^ eb9) & (eb8 ^ eba)))) < 0;
                // Z set or N different from V is signed less-or-equal. A count of 0 or a negative
                // count skips the pop and goes to the FUN_020A5B64 path.
                if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A48BC, true); goto L_020A48BC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4880, 2, true);
                uint ebb = ctx.R4;
                ctx.Z = (ebb) == 0;
                // A zero incoming R2 skips FUN_020B0008 but still reaches the decrement at
                // L_020A489E.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A489E, true); goto L_020A489E; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4880, 7, true);
                // The index of the last entry is count-1, and the shift by 3 turns it into a byte
                // offset for 8-byte entries. With count 3 and a base of 0x02200000, R1 becomes
                // 0x02200010.
                ctx.R1 = ctx.R1 - 1;
                ctx.R2 = Word(ctx.R2 + 0x18);
                ctx.R1 = ctx.R1 << 3;
                ctx.R0 = ctx.R5;
                uint ebc = ctx.R2;
                uint ebd = ctx.R1;
                uint ebe = ebc + ebd; ctx.N = ((int)(ebe)) < 0; ctx.Z = (ebe) == 0; ctx.C = (ebe) < ebc; ctx.V = ((int)(((ebc ^ ebe) & (ebd ^ ebe)))) < 0;
                ctx.R1 = ebe;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A489F;
                Recomp.PushActiveCall(0x020A489E);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A489E)) return;
            L_020A489E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4880, 1, true) + CPUTiming.FetchCycles(0x020A48A0, 9, true);
                // Reloaded again because FUN_020B0008 may change R0-R3. R4 now holds the record,
                // which survives the next calls.
                ctx.R0 = Word(ctx.R13);
                ctx.R4 = Word(ctx.R0 + 4);
                ctx.R0 = Word(ctx.R4 + 0x1C);
                // The new count is stored first, and the offset is computed from it. A count of 3
                // becomes 2, and base+16 still addresses the entry just dropped.
                ctx.R0 = ctx.R0 - 1;
                Write32(ctx.R4 + 0x1C, ctx.R0);
                ctx.R1 = Word(ctx.R4 + 0x18);
                ctx.R0 = ctx.R0 << 3;
                uint ec2 = ctx.R1;
                uint ec3 = ctx.R0;
                uint ec4 = ec2 + ec3; ctx.N = ((int)(ec4)) < 0; ctx.Z = (ec4) == 0; ctx.C = (ec4) < ec2; ctx.V = ((int)(((ec2 ^ ec4) & (ec3 ^ ec4)))) < 0;
                ctx.R0 = ec4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A48B3;
                Recomp.PushActiveCall(0x020A48B2);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A48B2)) return;
            L_020A48B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48A0, 3, true);
                uint ec5 = ctx.R4;
                uint ec6 = 0;
                uint ec7 = ec5 + ec6;
                // Adding 0 copies the record into R0 as the argument for FUN_020A48D4. The flags
                // it sets are not read.
                ctx.N = ((int)(ec7)) < 0; ctx.Z = (ec7) == 0; ctx.C = (ec7) < ec5; ctx.V = ((int)(((ec5 ^ ec7) & (ec6 ^ ec7)))) < 0; ctx.R0 = ec7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A48D4, true);
                ctx.R14 = 0x020A48B9;
                Recomp.PushActiveCall(0x020A48B8);
                Funcs.FUN_020A48D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A48B8)) return;
            L_020A48B8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A48A0, 2, true);
                // This path returns 0 after the pop is done.
                uint ec8 = 0x00000000;
                ctx.N = ((int)(ec8)) < 0; ctx.Z = (ec8) == 0; ctx.R0 = ec8;
                uint ec9 = ctx.R13;
                uint eca = ec9;
                ctx.R3 = Read32(eca);
                ctx.R4 = Read32(eca + 4);
                ctx.R5 = Read32(eca + 8);
                uint ecb = Read32(eca + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(eca, 4, false);
                ctx.R13 = ec9 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ecb, (ecb & 1) != 0);
                if ((ecb & ~1U) != rFunc) {
                    switch (ecb & ~1U) {
                        case 0x020A4870: goto L_020A4870;
                        case 0x020A4882: goto L_020A4882;
                        case 0x020A489E: goto L_020A489E;
                        case 0x020A48BC: goto L_020A48BC;
                        default: {
                            if ((ecb & ~1U) - 0x020A4856U < 0x7EU) {
                                throw Recomp.JumpError("FUN_020A4854", 0x020A48BA, ecb);
                            }
                            uint ecc = ctx.R14;
                            Recomp.IndirectJump(ctx, ecb);
                            Recomp.TailJump(ctx, ecc, rFunc);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ecb & 1) << 5), 0xFF);
                return;
            L_020A48BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48A0, 2, true) + CPUTiming.FetchCycles(0x020A48C0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A48D0);
                // R1 gets another fixed literal address, and R0 the original object from R5.
                // FUN_020A5B64's R0 is left untouched by the epilogue below, so it becomes this
                // function's result.
                ctx.R1 = 0x02108BEE;
                uint ecd = ctx.R5;
                uint ece = 0;
                uint ecf = ecd + ece;
                ctx.N = ((int)(ecf)) < 0; ctx.Z = (ecf) == 0; ctx.C = (ecf) < ecd; ctx.V = ((int)(((ecd ^ ecf) & (ece ^ ecf)))) < 0; ctx.R0 = ecf;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020A48C5;
                Recomp.PushActiveCall(0x020A48C4);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A48C4)) return;
            L_020A48C4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A48C0, 1, true);
                uint ed0 = ctx.R13;
                uint ed1 = ed0;
                ctx.R3 = Read32(ed1);
                ctx.R4 = Read32(ed1 + 4);
                ctx.R5 = Read32(ed1 + 8);
                uint ed2 = Read32(ed1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ed1, 4, false);
                ctx.R13 = ed0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ed2, (ed2 & 1) != 0);
                if ((ed2 & ~1U) != rFunc) {
                    switch (ed2 & ~1U) {
                        case 0x020A4870: goto L_020A4870;
                        case 0x020A4882: goto L_020A4882;
                        case 0x020A489E: goto L_020A489E;
                        case 0x020A48BC: goto L_020A48BC;
                        default: {
                            if ((ed2 & ~1U) - 0x020A4856U < 0x7EU) {
                                throw Recomp.JumpError("FUN_020A4854", 0x020A48C4, ed2);
                            }
                            uint ed3 = ctx.R14;
                            Recomp.IndirectJump(ctx, ed2);
                            Recomp.TailJump(ctx, ed3, rFunc);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ed2 & 1) << 5), 0xFF);
            }
        }
    }
}
