/*
 * Runs one Thumb routine against the emulated CPU state in ctx. It saves R1–R7 and the link
 * register in a 32-byte stack frame, then fills fields of a 176-byte record chosen by R0 using a
 * 10-byte table entry chosen by R1. Along the way it makes up to seven calls to other routines.
 * Each call is wrapped in PushActiveCall/PopActiveCall and followed by a labelled resume point, so
 * a resume taken at entry can jump straight back into the middle of the body. Scheduler.Cycles is
 * charged for fetched blocks, literal loads and jumps. The exit pops the frame and either returns
 * to the caller or sends control elsewhere.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs
{
    public unsafe static partial class Original
    {
        /// <summary>
        /// On entry, R0 is the record index and R1 the table index, and R2 is a value stored into
        /// the record; R3 comes back unchanged from the frame.
        /// </summary>
        public static void FUN_02089ECC(RecompContext ctx)
        {
            Recomp.NoteEntry(34119372u);
            // Bit 0 marks Thumb state, so it is cleared here to allow a plain address comparison
            // against the popped return target at exit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume checks whether the pending resume names one of the seven
            // points after a call. A match skips the prologue, so the frame and registers must
            // already hold what that point expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34119392u))
                {
                    goto Resume0;
                }
                if (Recomp.TakePendingResume(34119448u))
                {
                    goto Resume1;
                }
                if (Recomp.TakePendingResume(34119460u))
                {
                    goto Resume2;
                }
                if (Recomp.TakePendingResume(34119468u))
                {
                    goto Resume3;
                }
                if (Recomp.TakePendingResume(34119502u))
                {
                    goto Resume4;
                }
                if (Recomp.TakePendingResume(34119510u))
                {
                    goto Resume5;
                }
                if (Recomp.TakePendingResume(34119518u))
                {
                    goto Resume6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34119360u, 10, thumb: true);
            Recomp.NoteBlock(ctx, 34119372u);
            // Pending scheduler events run once the cycle count reaches NextEvent, before any of
            // the routine's own work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34119372u);
            }
            // R1–R7 and LR are pushed below SP with the lowest register at the lowest address,
            // eight words in all.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 32;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 4, ctx.R2);
            Memory.Write32(frame + 8, ctx.R3);
            Memory.Write32(frame + 12, ctx.R4);
            Memory.Write32(frame + 16, ctx.R5);
            Memory.Write32(frame + 20, ctx.R6);
            Memory.Write32(frame + 24, ctx.R7);
            Memory.Write32(frame + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
            // SP drops by the 32 bytes just written, so sp and sp+4 now address the R1 and R2
            // slots, which the body reuses as locals.
            ctx.R13 = stackPointer - 32u;
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R1 = 176u;
            // Adding zero cannot carry or overflow, so C and V come out clear; N and Z are then
            // set from the immediate 1 below.
            uint lhs1 = ctx.R5;
            uint rhs1 = 0u;
            uint sum1 = lhs1 + rhs1;
            ctx.C = sum1 < lhs1;
            ctx.V = ((int)((lhs1 ^ sum1) & (rhs1 ^ sum1)) < 0);
            ctx.R4 = sum1;
            // R4 becomes the byte offset of record R0 at 176 bytes per record; for example, R0 = 2
            // gives 352. It is added to every record field address below.
            uint product1 = ctx.R1 * ctx.R4;
            ctx.R4 = product1;
            uint imm1 = 1u;
            ctx.N = (int)imm1 < 0;
            ctx.Z = imm1 == 0;
            ctx.R1 = imm1;
            // The saved-R1 slot now holds R2, so at exit R1 is restored to this value rather than
            // the entry R1.
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34113992u, thumb: true);
            // LR is the resume address plus 1, the Thumb bit, so the callee returns in Thumb state
            // to Resume0.
            ctx.R14 = 34119393u;
            Recomp.PushActiveCall(34119392u);
            Funcs.FUN_020889C8(ctx);
            Recomp.PopActiveCall();
            // During an unwind, this method returns unless TryResumeAt accepts this point; the
            // same check follows every later call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119392u))
            {
                return;
            }
        Resume0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119392u, 16, thumb: true) + CPUTiming.FetchCycles(34119424u, 12, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119520u);
            ctx.R1 = 35282720u;
            ctx.R6 = ctx.R7;
            // The R0 returned by FUN_020889C8 is stored as a halfword field of the record.
            Memory.Write16(ctx.R1 + ctx.R4, (ushort)ctx.R0);
            ctx.R0 = 10u;
            // R6 is the byte offset of entry R7 in a table of 10-byte entries; for example, R7 = 3
            // gives 30. The fields read below sit at +2, +4 and +6 from base 34525820.
            uint product2 = ctx.R0 * ctx.R6;
            ctx.R6 = product2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119524u);
            ctx.R0 = 34525822u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119528u);
            ctx.R2 = 35282710u;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119532u);
            ctx.R0 = 35282716u;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119536u);
            ctx.R0 = 34525824u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119540u);
            ctx.R1 = 35282718u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
            Memory.Write8(ctx.R1 + ctx.R4, (byte)ctx.R0);
            // The R2 kept at sp is read back and stored as a halfword.
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write16(ctx.R2 + ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119544u);
            ctx.R0 = 34525826u;
            ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119548u);
            ctx.R0 = 35282712u;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R2);
            ctx.R0 = 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119552u);
            ctx.R2 = 35282709u;
            // The constant 8 overwrites the saved-R2 slot at sp+4, and its low byte is also stored
            // in the record.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R0);
            // Re-reads the byte just stored at record base 35282718 to pass it in R1, with R0 set
            // to the record index.
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R4);
            uint lhs2 = ctx.R5;
            uint rhs2 = 0u;
            uint sum2 = lhs2 + rhs2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < lhs2;
            ctx.V = ((int)((lhs2 ^ sum2) & (rhs2 ^ sum2)) < 0);
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34115264u, thumb: true);
            ctx.R14 = 34119449u;
            Recomp.PushActiveCall(34119448u);
            Funcs.FUN_02088EC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119448u))
            {
                return;
            }
        Resume1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119424u, 4, thumb: true) + CPUTiming.FetchCycles(34119456u, 2, thumb: true);
            // Reloads the slot written as 8, subtracts 9 with full flags and writes the result
            // back. If the slot still holds 8, the result is 0xFFFFFFFF with N set and C clear,
            // and that is the value R2 receives at exit.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5;
            uint lhs3 = ctx.R1;
            uint rhs3 = 9u;
            uint difference3 = lhs3 - rhs3;
            ctx.N = (int)difference3 < 0;
            ctx.Z = difference3 == 0;
            ctx.C = lhs3 >= rhs3;
            ctx.V = ((int)((lhs3 ^ rhs3) & (lhs3 ^ difference3)) < 0);
            ctx.R1 = difference3;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34117468u, thumb: true);
            ctx.R14 = 34119461u;
            Recomp.PushActiveCall(34119460u);
            Funcs.FUN_0208975C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119460u))
            {
                return;
            }
        Resume2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119456u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119556u);
            // R0 is the address of the first byte of table entry R7, passed to FUN_02087294.
            ctx.R0 = 34525820u;
            uint lhs4 = ctx.R0;
            uint rhs4 = ctx.R6;
            uint sum4 = lhs4 + rhs4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < lhs4;
            ctx.V = ((int)((lhs4 ^ sum4) & (rhs4 ^ sum4)) < 0);
            ctx.R0 = sum4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34108052u, thumb: true);
            ctx.R14 = 34119469u;
            Recomp.PushActiveCall(34119468u);
            Funcs.FUN_02087294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119468u))
            {
                return;
            }
        Resume3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119456u, 3, thumb: true);
            // The halfword at the address returned in R0 decides the branch. Zero skips the second
            // FUN_02087294 call and FUN_020871AC, and continues at Resume5.
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint loaded = ctx.R0;
            ctx.Z = loaded == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34119510u, thumb: true);
                goto Resume5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34119456u, 7, thumb: true) + CPUTiming.FetchCycles(34119488u, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119560u);
            ctx.R1 = 35282677u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119564u);
            ctx.R0 = 35282200u;
            // Copies a byte of the current record, along with the low byte of R5, into bytes 29
            // and 28 at the fixed address 35282200.
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R4);
            Memory.Write8(ctx.R0 + 28, (byte)ctx.R5);
            Memory.Write8(ctx.R0 + 29, (byte)ctx.R1);
            // Shifting left then right by 16 keeps only the low 16 bits of R7; for example,
            // 0x10003 becomes 3. So this entry address uses the truncated index, while R6 above
            // used all of R7.
            ctx.R0 = ctx.R7 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = 10u;
            ctx.R2 = ctx.R1;
            uint product5 = ctx.R0 * ctx.R2;
            ctx.R2 = product5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34119556u);
            ctx.R0 = 34525820u;
            uint lhs5 = ctx.R0;
            uint rhs5 = ctx.R2;
            uint sum5 = lhs5 + rhs5;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0;
            ctx.C = sum5 < lhs5;
            ctx.V = ((int)((lhs5 ^ sum5) & (rhs5 ^ sum5)) < 0);
            ctx.R0 = sum5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34108052u, thumb: true);
            ctx.R14 = 34119503u;
            Recomp.PushActiveCall(34119502u);
            Funcs.FUN_02087294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119502u))
            {
                return;
            }
        Resume4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119488u, 4, thumb: true);
            // R1 takes the FUN_02087294 result and R0 is zero for FUN_020871AC; adding zero leaves
            // C and V clear.
            uint lhs6 = ctx.R0;
            uint rhs6 = 0u;
            uint sum6 = lhs6 + rhs6;
            ctx.C = sum6 < lhs6;
            ctx.V = ((int)((lhs6 ^ sum6) & (rhs6 ^ sum6)) < 0);
            ctx.R1 = sum6;
            uint imm6 = 0u;
            ctx.N = (int)imm6 < 0;
            ctx.Z = imm6 == 0;
            ctx.R0 = imm6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107820u, thumb: true);
            ctx.R14 = 34119511u;
            Recomp.PushActiveCall(34119510u);
            Funcs.FUN_020871AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119510u))
            {
                return;
            }
        Resume5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34119488u, 4, thumb: true);
            // Both branches reach this call, with R0 as the record index and R1 as 1.
            uint lhs7 = ctx.R5;
            uint rhs7 = 0u;
            uint sum7 = lhs7 + rhs7;
            ctx.C = sum7 < lhs7;
            ctx.V = ((int)((lhs7 ^ sum7) & (rhs7 ^ sum7)) < 0);
            ctx.R0 = sum7;
            uint imm7 = 1u;
            ctx.N = (int)imm7 < 0;
            ctx.Z = imm7 == 0;
            ctx.R1 = imm7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34116404u, thumb: true);
            ctx.R14 = 34119519u;
            Recomp.PushActiveCall(34119518u);
            Funcs.FUN_02089334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34119518u))
            {
                return;
            }
        Resume6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34119488u, 1, thumb: true);
            // Pops the eight words: R1–R7 come back from their slots, including the overwritten R1
            // and R2 slots, and the saved LR becomes the jump target.
            uint restoreSp = ctx.R13;
            uint restoreFrame = restoreSp;
            ctx.R1 = Memory.Read32(restoreFrame);
            ctx.R2 = Memory.Read32(restoreFrame + 4);
            ctx.R3 = Memory.Read32(restoreFrame + 8);
            ctx.R4 = Memory.Read32(restoreFrame + 12);
            ctx.R5 = Memory.Read32(restoreFrame + 16);
            ctx.R6 = Memory.Read32(restoreFrame + 20);
            ctx.R7 = Memory.Read32(restoreFrame + 24);
            uint target = Memory.Read32(restoreFrame + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreFrame, 8, false);
            ctx.R13 = restoreSp + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
            // A target other than the caller's return address is handled here instead of
            // returning.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // A target equal to the point after the FUN_020871AC call continues at Resume5 in
                // this method.
                if ((target & 0xFFFFFFFEu) == 34119510u)
                {
                    goto Resume5;
                }
                // The unsigned subtraction turns a range test into one compare: only targets from
                // 34119374 through 34119567 fall below 194. Such a jump into this body, other than
                // the case above, raises JumpError.
                if ((target & 0xFFFFFFFEu) - 34119374u < 194u)
                {
                    throw Recomp.JumpError("FUN_02089ECC", 34119518u, target);
                }
                // Any other target goes to IndirectJump, then TailJump receives the LR from before
                // that jump together with the caller's return address.
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            // The Thumb state bit (bit 5) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((target & 1) << 5), 255);
        }
    }
}
