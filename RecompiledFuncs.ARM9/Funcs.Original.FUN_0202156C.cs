/*
 * Walks four 380-byte records starting at 0x0211FE40, returning 1 in R0, or 0 as soon as a
 * FUN_02020A60 call yields zero. For each index, FUN_020207D4 is called with the index. A nonzero
 * result points to a count byte followed by that many bytes, which are copied into the record: the
 * count goes to offset 300 and the bytes start at offset 302. When the R0 argument saved at [SP+4]
 * is nonzero, FUN_02020A60 is called with it, count * 2048 and the record. Its nonzero result
 * leads to a FUN_02021AB0 call on the record, then that result is stored at offset 308 and count *
 * 2048 at offset 312. Registers, flags and scheduler cycles live in ctx, and the labels after
 * calls double as resume points after an unwind.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0202156C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202156C);
                // The caller's return address with bit 0 cleared; each exit compares the popped
                // return address against it to choose between a plain return and a jump elsewhere.
                uint entryThumb = ctx.R14 & 0xFFFFFFFE;
                // When a call made from here unwound and is being resumed, the matching pending
                // address jumps straight to the label just after that call, skipping the prologue
                // and all setup before it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02021574)) goto L0;
                    if (Recomp.TakePendingResume(0x02021586)) goto L1;
                    if (Recomp.TakePendingResume(0x0202159C)) goto L2;
                    if (Recomp.TakePendingResume(0x020215AC)) goto L3;
                    if (Recomp.TakePendingResume(0x020215CA)) goto L4;
                    if (Recomp.TakePendingResume(0x020215D6)) goto L5;
                    if (Recomp.TakePendingResume(0x020215DC)) goto L6;
                    if (Recomp.TakePendingResume(0x020215E8)) goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021560, 4, true);
                Recomp.NoteBlock(ctx, 0x0202156C);
                // Block starts check the cycle budget: once Cycles reaches NextEvent, HandleEvents
                // runs before the block's own work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202156C);
                // Pushes R4-R7 and the return address as a 20-byte frame, R4 lowest and the return
                // address at offset 16, the layout both epilogues read back.
                uint __oldSP1 = ctx.R13;
                uint __newSP1 = __oldSP1 - 20;
                Memory.Write32(__newSP1, ctx.R4);
                Memory.Write32(__newSP1 + 4, ctx.R5);
                Memory.Write32(__newSP1 + 8, ctx.R6);
                Memory.Write32(__newSP1 + 12, ctx.R7);
                Memory.Write32(__newSP1 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP1, 5, true);
                ctx.R13 -= 20;
                // Reserves 12 bytes of locals: [SP] is the stack argument for FUN_02020A60, [SP+4]
                // this function's R0 argument, [SP+8] the FUN_02020A60 result kept across the
                // FUN_02021AB0 call.
                ctx.R13 = ctx.R13 - 12;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // R6 is the record index, running from 0 to 3.
                ctx.R6 = 0;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021560, 6, true) + CPUTiming.FetchCycles(0x02021580, 3, true);
                Recomp.NoteBlock(ctx, 0x02021574);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02021574);
                // R4 = 95 << 2 = 380, the record size; later field offsets are derived from it.
                ctx.R4 = 95;
                ctx.R4 = ctx.R4 << 2;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020215F4);
                ctx.R0 = 0x0211FE40;
                // R5 = base + 380 * index; for index 2 that is 0x0211FE40 + 0x2F8 = 0x02120138.
                uint val3 = ctx.R4 * ctx.R1;
                ctx.R1 = val3;
                ctx.R5 = ctx.R0 + ctx.R1;
                // Adding 0 is a flag-setting move of the index into R0 as the argument for
                // FUN_020207D4; these flags are not read before the call.
                uint op0 = ctx.R6;
                uint op1 = 0;
                var res4 = op0 + op1;
                ctx.N = (int)res4 < 0;
                ctx.Z = res4 == 0;
                ctx.C = res4 < op0;
                ctx.V = (int)(((op0 ^ res4) & (op1 ^ res4)) >> 31) != 0;
                ctx.R0 = res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020207D4, true);
                // Return address with bit 0 set for Thumb; PushActiveCall records the same address
                // without that bit, so an unwind can resume at L1.
                ctx.R14 = 0x02021587;
                Recomp.PushActiveCall(0x02021586);
                Funcs.FUN_020207D4(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame cannot resume at the return point, the
                // unwind continues by returning at once, leaving ctx as the callee left it.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021586)) return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021580, 2, true);
                uint cond5 = ctx.R0;
                ctx.Z = cond5 == 0;
                // A zero result skips both the byte copy and the FUN_02020A60 step for this
                // record.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020215E8, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021580, 8, true);
                // The first byte at the returned pointer is a count; it is stored at record offset
                // 380 - 80 = 300.
                ctx.R2 = Memory.Read8(ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 - 80;
                Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R0);
                ctx.R1 = 0;
                uint op6 = ctx.R2;
                uint op7 = 0;
                var res8 = op6 - op7;
                ctx.N = (int)res8 < 0;
                ctx.Z = res8 == 0;
                ctx.V = (int)(((op6 ^ op7) & (op6 ^ res8)) >> 31) != 0;
                // Z or N != V is signed "less than or equal to 0"; since the byte is 0..255, only
                // a zero count skips the copy loop.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020215AC, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021580, 1, true);
                // R4 = 380 - 78 = 302, where copied bytes start; offset 301 is left as it was.
                ctx.R4 = ctx.R4 - 78;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021580, 2, true) + CPUTiming.FetchCycles(0x020215A0, 6, true);
                Recomp.NoteBlock(ctx, 0x0202159C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202159C);
                // Copies source byte R1 + 1 to record offset 302 + R1; with a count of 3, source
                // bytes 1, 2 and 3 land at offsets 302, 303 and 304.
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R3 = Memory.Read8(ctx.R2 + 1);
                ctx.R2 = ctx.R5 + ctx.R1;
                ctx.R1 = ctx.R1 + 1;
                Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R3);
                // The count is reread from the source on each pass, so the bound is the source
                // byte, not the copy in the record.
                ctx.R2 = Memory.Read8(ctx.R0);
                uint op10 = ctx.R1;
                uint op11 = ctx.R2;
                var res12 = op10 - op11;
                ctx.N = (int)res12 < 0;
                ctx.V = (int)(((op10 ^ op11) & (op10 ^ res12)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202159C, true);
                    goto L2;
                }
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215A0, 3, true);
                // The saved R0 argument gates the second stage; when it is zero the record only
                // receives the copied bytes.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint cond13 = ctx.R0;
                ctx.Z = cond13 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020215E8, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215A0, 7, true) + CPUTiming.FetchCycles(0x020215C0, 5, true);
                // R4 = 75 << 2 = 300, the count field's offset; R7 = count << 11, so a count of 3
                // gives 6144.
                ctx.R4 = 75;
                ctx.R4 = ctx.R4 << 2;
                ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020215F8);
                ctx.R2 = 0x02021CB9;
                ctx.R3 = ctx.R5;
                ctx.R7 = ctx.R0 << 11;
                ctx.R0 = 0;
                // Zero goes to [SP] as the stack argument; R0 to R3 carry the saved argument,
                // count * 2048, the loaded constant and the record address.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint op14 = ctx.R7;
                uint op15 = 0;
                var res16 = op14 + op15;
                ctx.N = (int)res16 < 0;
                ctx.Z = res16 == 0;
                ctx.C = res16 < op14;
                ctx.V = (int)(((op14 ^ res16) & (op15 ^ res16)) >> 31) != 0;
                ctx.R1 = res16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020A60, true);
                ctx.R14 = 0x020215CB;
                Recomp.PushActiveCall(0x020215CA);
                Funcs.FUN_02020A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020215CA)) return;
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215C0, 3, true);
                // The result is parked at [SP+8] because R0 is reused as the FUN_02021AB0
                // argument.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint op17 = ctx.R0;
                uint op18 = 0;
                var res19 = op17 - op18;
                ctx.Z = res19 == 0;
                ctx.C = op17 >= op18;
                ctx.V = (int)(((op17 ^ op18) & (op17 ^ res19)) >> 31) != 0;
                // A zero result ends the walk: the function returns 0 without visiting the
                // remaining records.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020215D6, true);
                    goto L5;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020215C0, 3, true);
                // Frees the 12 bytes of locals, sets R0 = 0 (N clear, Z set) and pops R4-R7 and
                // the return address.
                ctx.R13 = ctx.R13 + 12;
                uint val = 0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
                uint val20 = ctx.R13;
                uint op21 = val20;
                ctx.R4 = Memory.Read32(op21);
                ctx.R5 = Memory.Read32(op21 + 4);
                ctx.R6 = Memory.Read32(op21 + 8);
                ctx.R7 = Memory.Read32(op21 + 12);
                uint op22 = Memory.Read32(op21 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(op21, 5, false);
                ctx.R13 = val20 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(op22, (op22 & 1) != 0);
                // For any return target but the caller, addresses matching a label continue here.
                // Addresses inside this function that match no label raise JumpError, and any
                // other goes through IndirectJump and then TailJump.
                if ((op22 & 0xFFFFFFFE) != entryThumb)
                {
                    uint op23 = op22 & 0xFFFFFFFE;
                    // Offsets from 0x02021574 select labels: 0 is L0, 0x28 is L2 at 0x0202159C,
                    // 0x38 is L3, 0x62 is L5 and 0x74 is L7 at 0x020215E8.
                    switch (op23 - 0x02021574)
                    {
                        case 0: goto L0;
                        case 0x28: goto L2;
                        case 0x38: goto L3;
                        case 0x62: goto L5;
                        case 0x74: goto L7;
                        default:
                            // The unsigned subtraction makes this a range test for 0x0202156E to
                            // 0x020215FB; lower addresses wrap to large values and fail it.
                            if ((op22 & 0xFFFFFFFE) - 0x0202156EU < 0x8E) throw Recomp.JumpError("FUN_0202156C", 0x020215D4, op22);
                            uint indirectLR24 = ctx.R14;
                            Recomp.IndirectJump(ctx, op22);
                            Recomp.TailJump(ctx, indirectLR24, entryThumb); break;
                    }
                }
                // CPSR bit 5 is the Thumb flag, taken here from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op22 & 1u) << 5), 0xFF);
                return;
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215C0, 3, true);
                uint op26 = ctx.R5;
                uint op27 = 0;
                var res28 = op26 + op27;
                ctx.N = (int)res28 < 0;
                ctx.Z = res28 == 0;
                ctx.C = res28 < op26;
                ctx.V = (int)(((op26 ^ res28) & (op27 ^ res28)) >> 31) != 0;
                ctx.R0 = res28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021AB0, true);
                ctx.R14 = 0x020215DD;
                Recomp.PushActiveCall(0x020215DC);
                Funcs.FUN_02021AB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020215DC)) return;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215C0, 2, true) + CPUTiming.FetchCycles(0x020215E0, 4, true);
                // Stores the parked FUN_02020A60 result at record offset 300 + 8 = 308 and count *
                // 2048 at offset 312, with R4 still 300 from L3.
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R1 = ctx.R1 + 8;
                Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                ctx.R4 = ctx.R4 + 12;
                Memory.Write32(ctx.R5 + ctx.R4, ctx.R7);
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215E0, 3, true);
                // Advances the index and loops while it is below 4 (signed compare), so indexes 0
                // to 3 are processed.
                ctx.R6 = ctx.R6 + 1;
                uint op29 = ctx.R6;
                uint op30 = (4);
                var res31 = op29 - op30;
                ctx.N = (int)res31 < 0;
                ctx.C = op29 >= op30;
                ctx.V = (int)(((op29 ^ op30) & (op29 ^ res31)) >> 31) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02021574, true);
                    goto L0;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020215E0, 3, true);
                // All four records done: returns 1, with the same frame teardown as the
                // zero-return path.
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R13 = ctx.R13 + 12;
                uint val32 = ctx.R13;
                uint op33 = val32;
                ctx.R4 = Memory.Read32(op33);
                ctx.R5 = Memory.Read32(op33 + 4);
                ctx.R6 = Memory.Read32(op33 + 8);
                ctx.R7 = Memory.Read32(op33 + 12);
                uint op34 = Memory.Read32(op33 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(op33, 5, false);
                ctx.R13 = val32 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(op34, (op34 & 1) != 0);
                // Here the caller match is tested first and returns at once; other targets fall to
                // the label and range checks below.
                if ((op34 & 0xFFFFFFFE) == entryThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op34 & 1u) << 5), 0xFF); return; }
                {
                    uint op23b = op34 & 0xFFFFFFFE;
                    switch (op23b - 0x02021574)
                    {
                        case 0: goto L0;
                        case 0x28: goto L2;
                        case 0x38: goto L3;
                        case 0x62: goto L5;
                    }
                    if (op23b == 0x020215E8) goto L7;
                }
                if ((op34 & 0xFFFFFFFE) - 0x0202156EU < 0x8E) throw Recomp.JumpError("FUN_0202156C", 0x020215F2, op34);
                uint indirectLR35 = ctx.R14;
                Recomp.IndirectJump(ctx, op34);
                Recomp.TailJump(ctx, indirectLR35, entryThumb);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op34 & 1u) << 5), 0xFF);
            }
        }
    }
}
