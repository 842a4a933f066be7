/*
 * Reads the count at R0+0x1C and the word at R0+0x20, and calls FUN_020A46C8 with R0+0x18 only
 * when the count is above 4 and at most a quarter of that word, both compared unsigned. A single
 * 8-byte frame holding R3 and the return address is popped by one shared epilogue, which is also
 * the resume point after the call.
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
            /// R0 is the record whose +0x18 and +0x1C words FUN_020A4854 uses as array base and
            /// entry count.
            /// </summary>
            public static void FUN_020A48D4(RecompContext ctx) {
                Recomp.NoteEntry(0x020A48D4);
                uint rFunc = ctx.R14 & ~1U;

                // Only one call site exists, so only one resume address is checked.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020A48EC)) goto L_020A48EC;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48C0, 6, true);
                Recomp.NoteBlock(ctx, 0x020A48D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A48D4);
                uint ed4 = ctx.R13;
                uint ed5 = ed4 - 8;
                Write32(ed5, ctx.R3);
                Write32(ed5 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ed5, 2, true);
                ctx.R13 = ed4 - 8;
                ctx.R1 = Word(ctx.R0 + 0x20);
                ctx.R2 = Word(ctx.R0 + 0x1C);
                // The logical shift makes R1 an unsigned quarter of the word at +0x20. For
                // example, 64 becomes 16.
                ctx.R1 = ctx.R1 >> 2;
                { uint ed6 = ctx.R2; uint ed7 = ctx.R1; uint ed8 = ed6 - ed7; ctx.N = ((int)(ed8)) < 0; ctx.Z = (ed8) == 0; ctx.C = ((ed6) >= (ed7)); ctx.V = ((int)(((ed6 ^ ed7) & (ed6 ^ ed8)))) < 0; }
                // C set and Z clear is unsigned higher. With a quarter of 16, a count of 20 skips
                // the call, and a count of 10 goes on.
                if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A48EC, true); goto L_020A48EC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48E0, 3, true);
                ctx.R1 = Word(ctx.R0 + 0x1C);
                uint ed9 = ctx.R1;
                uint eda = 4;
                uint edb = ed9 - eda;
                ctx.N = ((int)(edb)) < 0; ctx.Z = (edb) == 0; ctx.C = ((ed9) >= (eda)); ctx.V = ((int)(((ed9 ^ eda) & (ed9 ^ edb)))) < 0;
                // C clear or Z set is unsigned lower-or-same, so a count of 4 or less also skips
                // the call. Together with the check above, a call happens only for counts 5
                // through 16 in that example.
                if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A48EC, true); goto L_020A48EC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A48E0, 3, true);
                uint edc = ctx.R0;
                uint edd = 0x18;
                uint ede = edc + edd;
                ctx.N = ((int)(ede)) < 0; ctx.Z = (ede) == 0; ctx.C = (ede) < edc; ctx.V = ((int)(((edc ^ ede) & (edd ^ ede)))) < 0;
                // R0 becomes the address of the array-base field, with the count and the +0x20
                // word right after it.
                ctx.R0 = ede;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46C8, true);
                ctx.R14 = 0x020A48ED;
                Recomp.PushActiveCall(0x020A48EC);
                Funcs.FUN_020A46C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A48EC)) return;
            L_020A48EC:
                uint ee4;
                // The loop lets a popped return address equal to this same label run the epilogue
                // again on the next frame without recursion.
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A48E0, 1, true);
                    uint ee2 = ctx.R13;
                    uint ee3 = ee2;
                    ctx.R3 = Read32(ee3);
                    ee4 = Read32(ee3 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ee3, 2, false);
                    ctx.R13 = ee2 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ee4, (ee4 & 1) != 0);
                    if ((ee4 & ~1U) != rFunc) {
                        if ((ee4 & ~1U) == 0x020A48ECU) {
                            continue;
                        }
                        // 0x020A48D6 + 0x18 = 0x020A48EE, so any other target inside this
                        // function's span throws. Targets outside it wrap to large values and are
                        // taken as indirect jumps.
                        if ((ee4 & ~1U) - 0x020A48D6U < 0x18U) {
                            throw Recomp.JumpError("FUN_020A48D4", 0x020A48EC, ee4);
                        }
                        uint ee5 = ctx.R14;
                        Recomp.IndirectJump(ctx, ee4);
                        Recomp.TailJump(ctx, ee5, rFunc);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ee4 & 1) << 5), 0xFF);
            }
        }
    }
}
