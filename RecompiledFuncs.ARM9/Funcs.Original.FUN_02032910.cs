/*
 * For each index 0 through 3, except the index in R1 and any index whose signed byte in the table
 * at 0x0219F7F4 is negative, the code sets (R0 == 0) or clears (R0 == 1) the 0x8 bit of the
 * halfword at offset 36 of a 320-byte record starting at 0x0219C9AC. Any other R0 value writes
 * nothing. R3–R7 and R14 are pushed on entry and popped on exit, so R3–R7 and SP come back
 * unchanged. Labels named after guest addresses let a pending resume or a popped return address
 * re-enter the body partway through. Cycle costs are added to Scheduler.Cycles per block, and
 * events are serviced once NextEvent is reached.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02032910(RecompContext ctx) {
                Recomp.NoteEntry(0x2032910);
                // The low bit of the link register is dropped so that the popped return value can
                // be compared by address alone at the exit.
                uint __returnAddress = ctx.R14 & 0xFFFFFFFE;
                // A pending resume jumps straight to its label and skips the push and the register
                // setup, so the registers and stack must already hold that point's state.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2032918)) goto __resume_2032918;
                    if (Recomp.TakePendingResume(0x2032936)) goto __resume_2032936;
                    if (Recomp.TakePendingResume(0x203293E)) goto __resume_203293E;
                    if (Recomp.TakePendingResume(0x2032942)) goto __resume_2032942;
                    if (Recomp.TakePendingResume(0x2032944)) goto __resume_2032944;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032900, 4, true);
                Recomp.NoteBlock(ctx, 0x2032910);
                // Events are serviced at a block start once the cycle count reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2032910);
                {
                    // Pushes six words below SP, with R3 at the lowest address and R14 at SP-4, in
                    // the same order the exit pops them.
                    var __oldSP = ctx.R13;
                    {
                        var __addr = __oldSP - 0x18;
                        Memory.Write32(__addr, ctx.R3);
                        Memory.Write32(__addr + 0x4, ctx.R4);
                        Memory.Write32(__addr + 0x8, ctx.R5);
                        Memory.Write32(__addr + 0xC, ctx.R6);
                        Memory.Write32(__addr + 0x10, ctx.R7);
                        Memory.Write32(__addr + 0x14, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                    }
                    ctx.R13 -= 0x18;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203294C);
                // R3 is the byte-table base, R4 is the loop index starting at 0, and R6 holds the
                // mask 8 used when clearing the bit.
                ctx.R3 = 0x0219F7F4;
                ctx.R4 = 0x00000000;
                ctx.R6 = 0x00000008;
            __resume_2032918:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032900, 2, true);
                Recomp.NoteBlock(ctx, 0x2032918);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2032918);
                // An index equal to R1 gives a zero difference and jumps straight to the
                // increment, so that entry is left alone.
                var _r_0 = ctx.R4 - ctx.R1;
                ctx.Z = _r_0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032944, true);
                    goto __resume_2032944;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032900, 2, true) + CPUTiming.FetchCycles(0x02032920, 1, true);
                // The byte is sign-extended, and N != V after comparing with 0 is a signed
                // less-than, so bytes 0x80–0xFF skip this index.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R4);
                var _r_7 = ctx.R2;
                var _r_8 = 0x00000000u;
                var _r_9 = _r_7 - _r_8;
                ctx.N = (_r_9 >> 31) != 0;
                ctx.V = (((_r_7 ^ _r_8) & (_r_7 ^ _r_9)) >> 31) != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032944, true);
                    goto __resume_2032944;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032920, 7, true);
                // R2 becomes R4*5 and R5 becomes R4*320. For R4 = 2 this is 10 << 6 = 640, so the
                // record starts at 0x0219C9AC + 640.
                ctx.R2 = ctx.R4 << 2;
                ctx.R2 = ctx.R4 + ctx.R2;
                ctx.R5 = ctx.R2 << 6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02032950);
                ctx.R2 = 0x0219C9AC;
                ctx.R2 += ctx.R5;
                // R0 selects the action: 0 falls through to set the bit, 1 jumps to clear it, and
                // any other value goes to the increment without a write.
                var _r_16 = ctx.R0;
                ctx.Z = _r_16 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032936, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032920, 2, true);
                    {
                        var _a = ctx.R0;
                        var _b = 1u;
                        var _r = _a - _b;
                        ctx.Z = _r == 0;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203293E, true);
                        goto __resume_203293E;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032920, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032944, true);
                    goto __resume_2032944;
                }
            __resume_2032936:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032920, 4, true);
                // Reads the halfword at offset 36 of the record and ORs in 0x8.
                ctx.R7 = Loads.Halfword(ctx.R2 + 36);
                ctx.R5 = 0x00000008;
                ctx.R5 = ctx.R5 | ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032942, true);
                goto __resume_2032942;
            __resume_203293E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032920, 1, true) + CPUTiming.FetchCycles(0x02032940, 1, true);
                // Clears the 0x8 bit using the mask in R6; for example, 0x000C becomes 0x0004.
                ctx.R5 = Loads.Halfword(ctx.R2 + 36);
                ctx.R5 = ctx.R5 & ~ctx.R6;
            __resume_2032942:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032940, 1, true);
                // Both the set and clear paths store the low 16 bits of R5 back to the same field.
                Memory.Write16(ctx.R2 + 36, (ushort)ctx.R5);
            __resume_2032944:
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032940, 3, true);
                    // The loop continues while R4 < 4 as a signed compare (N != V), so a normal
                    // entry visits indices 0–3 once each.
                    ctx.R4 += 1;
                    var __returnTarget = ctx.R14;
                    {
                        var _a = ctx.R4;
                        var _b = 4u;
                        var _r = _a - _b;
                        ctx.N = (_r >> 31) != 0;
                        ctx.Z = _r == 0;
                        ctx.C = _a >= _b;
                        ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032918, true);
                        goto __resume_2032918;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02032940, 1, true);
                    {
                        var __oldSP = ctx.R13;
                        {
                            var __addr = __oldSP;
                            // Pops in push order and restores SP to its value before the push.
                            var __v3 = Memory.Read32(__addr);
                            var __v4 = Memory.Read32(__addr + 0x4);
                            var __v5 = Memory.Read32(__addr + 0x8);
                            var __v6 = Memory.Read32(__addr + 0xC);
                            var __v7 = Memory.Read32(__addr + 0x10);
                            var __lr = Memory.Read32(__addr + 0x14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                            ctx.R13 = __oldSP + 0x18;
                            ctx.R3 = __v3;
                            ctx.R4 = __v4;
                            ctx.R5 = __v5;
                            ctx.R6 = __v6;
                            ctx.R7 = __v7;
                            Scheduler.Cycles += CPUTiming.JumpCycles(__lr, (__lr & 1) != 0);
                            // A popped address equal to the entry return address ends the
                            // function. An address matching a label re-enters the body there. An
                            // address inside the function's range that matches no label raises a
                            // jump error. Any other address is dispatched as an indirect jump and
                            // then a tail jump.
                            if ((__lr & 0xFFFFFFFE) == __returnAddress) break;
                            switch (__lr & 0xFFFFFFFE) {
                                case 0x2032918: goto __resume_2032918;
                                case 0x2032936: goto __resume_2032936;
                                case 0x203293E: goto __resume_203293E;
                                case 0x2032942: goto __resume_2032942;
                                case 0x2032944: goto __resume_2032944;
                                default: if ((__lr & 0xFFFFFFFE) >= 0x2032912 && (__lr & 0xFFFFFFFE) <= 0x2032953) throw Recomp.JumpError("FUN_02032910", 0x203294A, __lr); break;
                            }
                            Recomp.IndirectJump(ctx, __lr);
                            Recomp.TailJump(ctx, __returnTarget, __returnAddress);
                        }
                    }
                    break;
                } while (true);
                // Sets CPSR bit 5, the ARM Thumb flag, from bit 0 of R14, which the body never
                // writes, so execution continues in the instruction set the caller's link register
                // selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
