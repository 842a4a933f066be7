/*
 * Searches a table of up to 32 records, each 0x7C bytes long, reached through the word at offset
 * 0xC8 of the structure in R0. It returns in R0 the address four bytes into the R1-th record
 * (counting from zero) whose word at offset 16 is nonzero. It returns 0 if the table pointer is
 * zero or no such record exists. Registers and flags live in ctx, and R4–R6 and the return address
 * are saved in emulated stack memory. Labels L0–L4 match guest addresses, so a pending resume can
 * re-enter mid-loop, and the popped return address decides between returning, jumping to a label,
 * or an indirect tail jump.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205302C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x205302Cu);
                // The caller's return address with the Thumb bit cleared, later compared with the
                // popped address to recognise a plain return.
                var LR = ctx.R14 & 0xFFFFFFFEu;
                // A resume jumps straight to the label for its saved guest address, skipping the
                // prologue and its stack push.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205303Eu)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2053052u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2053058u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205305Au)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x205305Eu)) goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053020u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x205302Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x205302Cu);
                var sp = ctx.R13;
                // Pushes R4, R5, R6 and R14 at ascending addresses below the old stack top, then
                // lowers R13 by the 16 bytes written.
                var r13_3 = sp - 0x10u;
                NTRModern.ARM9.Memory.Write32(r13_3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(r13_3 + 0x4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(r13_3 + 0x8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(r13_3 + 0xCu, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 4, true);
                ctx.R13 = sp - 0x10u;
                ctx.R0 = ctx.R0 + 0xC8u;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0u);
                // R2 carries the result and stays 0 unless a matching record is found.
                ctx.R2 = 0x0u;
                var value8 = ctx.R3;
                ctx.Z = value8 == 0;
                // A zero table pointer returns 0 without scanning.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205305Eu, true);
                    goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053020u, 3, true);
                // R0 becomes the record index starting at 0 and R4 the record stride, and entry
                // goes first to the bound test at L3.
                ctx.R0 = ctx.R2;
                ctx.R4 = 0x7Cu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205305Au, true);
                goto L3;
                L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053020u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x205303Eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x205303Eu);
                ctx.R5 = ctx.R0;
                // For example, index 3 gives offset 3 * 0x7C = 0x174 from the table base in R3.
                var value15 = ctx.R4 * ctx.R5;
                ctx.R5 = value15;
                ctx.R6 = ctx.R3 + ctx.R5;
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
                var value19 = ctx.R5;
                ctx.Z = value19 == 0;
                // A zero word at offset 16 skips the record without counting it against R1.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2053058u, true);
                    goto L2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 2, true);
                var value21 = ctx.R1;
                ctx.Z = value21 == 0;
                // A nonzero R1 means this counted record is not the wanted one, so R1 is
                // decremented and the scan goes on.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2053052u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 2, true);
                    // R1 has reached zero, so the result is the record address plus 4.
                    ctx.R2 = ctx.R6 + 0x4u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205305Eu, true);
                    goto L4;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 3, true);
                ctx.R1 = ctx.R1 - 0x1u;
                // The shift pair keeps only the low 16 bits, e.g. R1 = 0x10002 becomes 0x10001
                // after the decrement and then 0x0001.
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = ctx.R1 >> 16;
                L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 1, true);
                ctx.R0 = ctx.R0 + 0x1u;
                L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 2, true);
                var old36 = ctx.R0;
                var operand36 = 0x20u;
                var value36 = ctx.R0 - 0x20u;
                ctx.N = (int)(value36) < 0;
                ctx.V = (int)(((old36 ^ operand36) & (old36 ^ value36))) < 0;
                // N differing from V after R0 - 32 is a signed less-than, so indices 0 through 31
                // are scanned.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205303Eu, true);
                    goto L0;
                }
                L4:
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += (1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053040u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2053060u, 1, true));
                    var old63 = ctx.R2;
                    var operand63 = 0x0u;
                    // Adding zero copies R2 into R0, sets N and Z from it, and always leaves C and
                    // V clear.
                    var value63 = ctx.R2 + 0x0u;
                    ctx.N = (int)(value63) < 0;
                    ctx.Z = value63 == 0;
                    ctx.C = value63 < old63;
                    ctx.V = (int)(((old63 ^ value63) & (operand63 ^ value63))) < 0;
                    ctx.R0 = value63;
                    var ea64 = ctx.R13;
                    var addr = ea64;
                    // Restores R4–R6 and reads the saved return address from the same four slots
                    // the prologue wrote.
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 0x4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 0x8u);
                    var target73 = NTRModern.ARM9.Memory.Read32(addr + 0xCu);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = ea64 + 0x10u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target73, (target73 & 0x1u) != 0u);
                    if ((target73 & 0xFFFFFFFEu) == LR)
                    {
                        goto L5;
                    }
                    switch (target73 & 0xFFFFFFFEu)
                    {
                        case 0x205303Eu:
                            goto L0;
                        case 0x2053052u:
                            goto L1;
                        case 0x2053058u:
                            goto L2;
                        case 0x205305Au:
                            goto L3;
                        case 0x205305Eu:
                            goto L4;
                        default:
                            // The unsigned subtraction makes addresses below the function wrap to
                            // large values, so only targets inside this routine that match no
                            // label raise JumpError.
                            if (((target73 & 0xFFFFFFFEu) - 0x205302Eu) < 0x34)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205302C", 0x2053060u, target73);
                            }
                            var sourceLR = ctx.R14;
                            // Any other target is entered indirectly and then finished as a tail
                            // jump using the caller's R14 and LR.
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target73);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, sourceLR, LR);
                            goto L5;
                    }
                } while (false);
                L5:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 255);
            }
        }
    }
}
