/*
 * Executes the Thumb-mode ARM9 routine at 0x02049D4C on the registers and memory in ctx, and adds
 * fetch, literal-load and branch cycles to Scheduler.Cycles block by block, running due events at
 * entry and at both loop heads. After two setup calls it tests flag bytes from a signed byte table
 * and compares a signed halfword threshold with a halfword counter. From these tests it sets the
 * status halfword at offset 2 of the structure whose address is the literal word at 0x2049EE0, and
 * many paths leave early. On the longest path it picks a 598-byte record and sums a field over the
 * entries whose stack buffer byte equals 25. That sum goes through FUN_020182C8, FUN_020193F8 and
 * FUN_02018244 into FUN_02025A78; a second pass then zeroes matching entries, the sum is added to
 * the counter, and FUN_0203D064 is called. Every path that reaches the epilogue calls FUN_0205C7B4
 * with 0 and returns R0 = 0, and all but one of them first call FUN_0203C0D8 with a path-specific
 * R0.
 */
#pragma warning disable CS1591
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
/// <summary>
/// Auto-generated from ARM9 0x02049D4C.
/// </summary>
public static void FUN_02049D4C(RecompContext ctx)
{
            Recomp.NoteEntry(0x2049D4Cu);

            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return word with it to decide between a plain return and a jump.
            uint sentinel = (uint)ctx.R14 & ~1u;
            // On a pending resume, each call-return label and loop head is offered in turn. A
            // match jumps straight there and skips the prologue, so ctx must already hold the
            // registers and stack frame from that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2049D56u)) goto R2049D56;
                if (Recomp.TakePendingResume(0x2049D5Eu)) goto R2049D5E;
                if (Recomp.TakePendingResume(0x2049D6Au)) goto R2049D6A;
                if (Recomp.TakePendingResume(0x2049D6Eu)) goto R2049D6E;
                if (Recomp.TakePendingResume(0x2049D74u)) goto R2049D74;
                if (Recomp.TakePendingResume(0x2049D86u)) goto R2049D86;
                if (Recomp.TakePendingResume(0x2049D90u)) goto R2049D90;
                if (Recomp.TakePendingResume(0x2049DACu)) goto R2049DAC;
                if (Recomp.TakePendingResume(0x2049DB4u)) goto R2049DB4;
                if (Recomp.TakePendingResume(0x2049DBAu)) goto R2049DBA;
                if (Recomp.TakePendingResume(0x2049DBEu)) goto R2049DBE;
                if (Recomp.TakePendingResume(0x2049DC8u)) goto R2049DC8;
                if (Recomp.TakePendingResume(0x2049DCCu)) goto R2049DCC;
                if (Recomp.TakePendingResume(0x2049DD6u)) goto R2049DD6;
                if (Recomp.TakePendingResume(0x2049DDCu)) goto R2049DDC;
                if (Recomp.TakePendingResume(0x2049DE0u)) goto R2049DE0;
                if (Recomp.TakePendingResume(0x2049DE6u)) goto R2049DE6;
                if (Recomp.TakePendingResume(0x2049DF4u)) goto R2049DF4;
                if (Recomp.TakePendingResume(0x2049E08u)) goto R2049E08;
                if (Recomp.TakePendingResume(0x2049E1Cu)) goto R2049E1C;
                if (Recomp.TakePendingResume(0x2049E30u)) goto R2049E30;
                if (Recomp.TakePendingResume(0x2049E36u)) goto R2049E36;
                if (Recomp.TakePendingResume(0x2049E3Cu)) goto R2049E3C;
                if (Recomp.TakePendingResume(0x2049E40u)) goto R2049E40;
                if (Recomp.TakePendingResume(0x2049E4Eu)) goto R2049E4E;
                if (Recomp.TakePendingResume(0x2049E54u)) goto R2049E54;
                if (Recomp.TakePendingResume(0x2049E58u)) goto R2049E58;
                if (Recomp.TakePendingResume(0x2049E66u)) goto R2049E66;
                if (Recomp.TakePendingResume(0x2049E78u)) goto R2049E78;
                if (Recomp.TakePendingResume(0x2049E88u)) goto R2049E88;
                if (Recomp.TakePendingResume(0x2049E8Au)) goto R2049E8A;
                if (Recomp.TakePendingResume(0x2049EBAu)) goto R2049EBA;
                if (Recomp.TakePendingResume(0x2049EC2u)) goto R2049EC2;
                if (Recomp.TakePendingResume(0x2049ECAu)) goto R2049ECA;
                if (Recomp.TakePendingResume(0x2049ED0u)) goto R2049ED0;
                if (Recomp.TakePendingResume(0x2049ED4u)) goto R2049ED4;
                if (Recomp.TakePendingResume(0x2049EDAu)) goto R2049EDA;
            }
            // The entry block's fetch cycles are charged and the block is noted before any
            // register changes, so events that are due run against the untouched entry state.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D40u, 5, true);
            Recomp.NoteBlock(ctx, (uint)0x2049D4Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2049D4Cu);
            // Pushes r4, r5, r6, r7 and lr in ascending order, 4 bytes apart, as one 20-byte
            // block; the epilogue pops them back from the same offsets.
            ctx.R13 -= 20;
            // stmdb sp!, {r4-r7,lr}
            Memory.Write32(ctx.R13 + 0, (uint)ctx.R4);
            Memory.Write32(ctx.R13 + 4, (uint)ctx.R5);
            Memory.Write32(ctx.R13 + 8, (uint)ctx.R6);
            Memory.Write32(ctx.R13 + 12, (uint)ctx.R7);
            Memory.Write32(ctx.R13 + 16, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 5, true);
            // sub r13,r13,#0x24
            ctx.R13 -= 36;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE0u);
            // R4 holds the structure base until the record walk reuses R4 as a loop index; later
            // status writes reload this literal into R0 instead.
            ctx.R4 = 34590188u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
            // Each call sets R14 to the return label plus 1 (Thumb bit) and brackets the call with
            // Push/PopActiveCall. If unwinding stops at a frame that cannot resume here, the
            // method returns at once.
            ctx.R14 = (uint)0x2049D57u;
            Recomp.PushActiveCall(0x2049D56u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049D56u)) return;
R2049D56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D40u, 4, true);
            // R0 = 1 is the argument to FUN_0205C7B4, and R5 = 1 stays in use as a byte index and
            // as the value 1 written to status fields on the later paths.
            ctx.R0 = 1u;
            uint v1 = 1;
            ctx.N = (int)v1 < 0; ctx.Z = v1 == 0; ctx.R5 = v1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = (uint)0x2049D5Fu;
            Recomp.PushActiveCall(0x2049D5Eu);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049D5Eu)) return;
R2049D5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D40u, 1, true) + CPUTiming.FetchCycles(0x2049D60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE4u);
            ctx.R0 = 35256332u;
            // Signed byte at index 1 (R5) of the table. A nonzero byte leads to a status of 0, and
            // a zero byte leads to a status of R5 = 1; for example, a byte of 0xFF reads as -1, is
            // nonzero, and gives status 0.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            uint v2 = ctx.R0;
            uint v3 = 0;
            // Mirrors an ARM compare: Z is set on equality, C when no borrow occurs and V on
            // signed overflow, and the branch below reads these flags.
            uint v4 = v2 - v3; ctx.N = (int)v4 < 0; ctx.Z = v4 == 0; ctx.C = v2 >= v3; ctx.V = (int)((v2 ^ v3) & (v2 ^ v4)) < 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049D6Au, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D60u, 2, true);
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049D6Eu, true);
                goto R2049D6E;
            }
R2049D6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D60u, 2, true);
            uint v5 = 0;
            ctx.N = (int)v5 < 0; ctx.Z = v5 == 0; ctx.R0 = v5;
            // Both arms store a status halfword at R4+2 before FUN_0203C0D8 is called.
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
R2049D6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE8u);
            ctx.R0 = 706545598u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (uint)0x2049D75u;
            Recomp.PushActiveCall(0x2049D74u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049D74u)) return;
R2049D74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D60u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE4u);
            ctx.R2 = 35256332u;
            ctx.R0 = 2u;
            // R0 = 2 is left untouched through the next block and serves again as the index into
            // the second byte table.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            uint v6 = ctx.R1;
            uint v7 = 0;
            uint v8 = v6 - v7; ctx.Z = v8 == 0; ctx.C = v6 >= v7; ctx.V = (int)((v6 ^ v7) & (v6 ^ v8)) < 0;
            // A nonzero byte at index 2 sets the status to 1 and leaves through the common exit
            // with the literal word at 0x2049EEC in R0.
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049D86u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D60u, 1, true) + CPUTiming.FetchCycles(0x2049D80u, 3, true);
                uint v9 = 1;
                ctx.N = (int)v9 < 0; ctx.Z = v9 == 0; ctx.R0 = v9;
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EECu);
                ctx.R0 = 856045311u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
                goto R2049ED0;
            }
R2049D86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D80u, 4, true);
            ctx.R5 = 1u;
            // A zero byte at index 1 jumps past the FUN_0203C0D8 call and straight to
            // FUN_0205C7B4(0); this is the only exit path that does so.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R5);
            uint v10 = ctx.R1;
            uint v11 = 0;
            uint v12 = v10 - v11; ctx.Z = v12 == 0; ctx.C = v10 >= v11; ctx.V = (int)((v10 ^ v11) & (v10 ^ v12)) < 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049D90u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED4u, true);
                goto R2049ED4;
            }
R2049D90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049D80u, 8, true) + CPUTiming.FetchCycles(0x2049DA0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF0u);
            ctx.R1 = 35256270u;
            // R0 is still 2, so this reads the signed byte at index 2 of the table from 0x2049EF0.
            // Shifting it left by 2 gives a 4-byte stride; for example, byte 3 gives offset 12.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF4u);
            ctx.R0 = 34591792u;
            // The threshold is read sign-extended, while the counter below is read with
            // Loads.Halfword; both take part in one signed compare.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF8u);
            ctx.R0 = 35256280u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint v13 = ctx.R1;
            uint v14 = ctx.R0;
            uint v15 = v13 - v14; ctx.N = (int)v15 < 0; ctx.Z = v15 == 0; ctx.C = v13 >= v14; ctx.V = (int)((v13 ^ v14) & (v13 ^ v15)) < 0;
            // Taken when the threshold is signed-greater than the counter, for example threshold 5
            // and counter 3: 5 - 3 = 2 gives Z = 0 and N = V = 0.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049DB4u, true);
                goto R2049DB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 4, true);
            ctx.R0 = 3u;
            // With the threshold reached, byte 3 of the flag table is set to 1 (R5) unless it
            // already equals 2, and in both cases the status becomes 1.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            uint v16 = ctx.R0;
            uint v17 = 2u;
            uint v18 = v16 - v17; ctx.Z = v18 == 0; ctx.C = v16 >= v17; ctx.V = (int)((v16 ^ v17) & (v16 ^ v18)) < 0;
            if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049DACu, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 1, true);
                // Only this branch writes the byte; a value of 2 is left as it is.
                Memory.Write8(ctx.R2 + 3, (byte)ctx.R5);
            }
R2049DAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 4, true);
            uint v19 = 1;
            ctx.N = (int)v19 < 0; ctx.Z = v19 == 0; ctx.R0 = v19;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EFCu);
            ctx.R0 = 3289605778u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
            goto R2049ED0;
R2049DB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F00u);
            ctx.R0 = 3004454404u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (uint)0x2049DBBu;
            Recomp.PushActiveCall(0x2049DBAu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DBAu)) return;
R2049DBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = (uint)0x2049DBFu;
            Recomp.PushActiveCall(0x2049DBEu);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DBEu)) return;
R2049DBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DA0u, 1, true) + CPUTiming.FetchCycles(0x2049DC0u, 1, true);
            // A result of 2 from FUN_0203C2F8 sets the status to R5 = 1 and exits with the literal
            // word at 0x2049F04 in R0.
            uint v20 = ctx.R0;
            uint v21 = 2u;
            uint v22 = v20 - v21; ctx.N = (int)v22 < 0; ctx.Z = v22 == 0; ctx.C = v20 >= v21; ctx.V = (int)((v20 ^ v21) & (v20 ^ v22)) < 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049DC8u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 3, true);
                Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F04u);
                ctx.R0 = 1517810481u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
                goto R2049ED0;
            }
R2049DC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D358u, true);
            ctx.R14 = (uint)0x2049DCDu;
            Recomp.PushActiveCall(0x2049DCCu);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DCCu)) return;
R2049DCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 3, true);
            // FUN_0203D358's result decides the branch, but the flags are set before R0 is
            // reloaded.
            uint v23 = ctx.R0;
            uint v24 = 0;
            uint v25 = v23 - v24; ctx.N = (int)v25 < 0; ctx.Z = v25 == 0; ctx.C = v23 >= v24; ctx.V = (int)((v23 ^ v24) & (v23 ^ v25)) < 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F08u);
            // The literal load after the compare leaves the flags alone. Both targets therefore
            // get this R0: FUN_0203C0D8 on the zero path, and FUN_0203C160 at the nonzero label.
            ctx.R0 = 762364839u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049DDCu, true);
                goto R2049DDC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (uint)0x2049DD7u;
            Recomp.PushActiveCall(0x2049DD6u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DD6u)) return;
R2049DD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 3, true);
            // After FUN_0203C0D8 the status is set to R5 = 1 and a new exit value is loaded into
            // R0.
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F0Cu);
            ctx.R0 = 3027866141u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
            goto R2049ED0;
R2049DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (uint)0x2049DE1u;
            Recomp.PushActiveCall(0x2049DE0u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DE0u)) return;
R2049DE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DE0u, 3, true);
            uint v26 = ctx.R5;
            uint v27 = 0;
            // Adding 0 only copies R5 into R0 and sets the flags, so FUN_02040428 receives 1.
            uint v28 = v26 + v27; ctx.N = (int)v28 < 0; ctx.Z = v28 == 0; ctx.C = v28 < v26; ctx.V = (int)((v26 ^ v28) & (v27 ^ v28)) < 0;
            ctx.R0 = v28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2040428u, true);
            ctx.R14 = (uint)0x2049DE7u;
            Recomp.PushActiveCall(0x2049DE6u);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049DE6u)) return;
R2049DE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DE0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F10u);
            ctx.R1 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F14u);
            ctx.R2 = 35265420u;
            // The result selects a 598-byte record. For example, a result of 2 gives 1196, so R5 =
            // base + 1196, and R5 stays the record pointer for both loops.
            uint v29 = ctx.R0 * ctx.R1;
            ctx.R1 = v29;
            ctx.R5 = ctx.R2 + ctx.R1;
            // R7 flags whether any entry matched, R6 accumulates the sum, and R4 counts entries
            // from 0.
            ctx.R7 = 0u;
            ctx.R6 = 0u;
            ctx.R4 = 0u;
// Loop head: events are checked on every pass, so a long walk still services Scheduler events.
R2049DF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049DE0u, 6, true) + CPUTiming.FetchCycles(0x2049E00u, 4, true);
            Recomp.NoteBlock(ctx, (uint)0x2049DF4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2049DF4u);
            ctx.R0 = 20u;
            // The entry offset is R4 × 20. It is kept in [sp] because R0 is overwritten for the
            // call, and the match step rereads it afterwards.
            uint v30 = ctx.R4 * ctx.R0;
            ctx.R0 = v30;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = ctx.R5 + ctx.R1;
            uint v31 = ctx.R1;
            uint v32 = 200u;
            // R1 is the halfword at record + offset + 200 and R0 points at the sp+4 buffer. For
            // example, R4 = 3 gives offset 60 and reads record + 260.
            uint v33 = v31 + v32; ctx.N = (int)v33 < 0; ctx.Z = v33 == 0; ctx.C = v33 < v31; ctx.V = (int)((v31 ^ v33) & (v32 ^ v33)) < 0;
            ctx.R1 = v33;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = (uint)0x2049E09u;
            Recomp.PushActiveCall(0x2049E08u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E08u)) return;
R2049E08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E00u, 4, true);
            ctx.R0 = ctx.R13 + 4;
            ctx.R0 = Memory.Read8(ctx.R0 + 2);
            // Checks the byte at sp+6, offset 2 of the buffer. When it equals 25, R7 is set to 1
            // and the halfword at record + offset + 218 is added to R6.
            uint v34 = ctx.R0 - 25;
            ctx.Z = v34 == 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049E1Cu, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E00u, 6, true);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R7 = 1u;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R0 = ctx.R0 + 218;
                ctx.R0 = Loads.Halfword(ctx.R0);
                // R6 is a full 32-bit sum; 18 halfwords cannot exceed 1,179,630, but only its low
                // 16 bits reach the counter later.
                ctx.R6 = ctx.R6 + ctx.R0;
            }
R2049E1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E00u, 2, true) + CPUTiming.FetchCycles(0x2049E20u, 1, true);
            ctx.R4 = ctx.R4 + 1;
            uint v35 = ctx.R4;
            uint v36 = 18u;
            // Signed less-than on R4 - 18. When R4 reaches 18 the difference is 0 with N = V, so
            // exactly 18 entries, indices 0 through 17, are visited.
            uint v37 = v35 - v36; ctx.N = (int)v37 < 0; ctx.V = (int)((v35 ^ v36) & (v35 ^ v37)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049DF4u, true);
                goto R2049DF4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E20u, 2, true);
            // When no entry matched, the status is set to 1 through the reloaded base (R4 now
            // holds 18) and the method exits with the literal word at 0x2049F18.
            uint v38 = ctx.R7;
            uint v39 = 0;
            uint v40 = v38 - v39; ctx.Z = v40 == 0; ctx.C = v38 >= v39; ctx.V = (int)((v38 ^ v39) & (v38 ^ v40)) < 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049E30u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E20u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE0u);
                ctx.R0 = 34590188u;
                uint v41 = 1;
                ctx.N = (int)v41 < 0; ctx.Z = v41 == 0; ctx.R1 = v41;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F18u);
                ctx.R0 = 3279856267u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
                goto R2049ED0;
            }
R2049E30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E20u, 3, true);
            uint v42 = ctx.R6;
            uint v43 = 0;
            uint v44 = v42 + v43; ctx.N = (int)v44 < 0; ctx.Z = v44 == 0; ctx.C = v44 < v42; ctx.V = (int)((v42 ^ v44) & (v43 ^ v44)) < 0;
            // The sum in R6 is the argument that starts the chain of three calls, and each call's
            // result registers feed the next.
            ctx.R0 = v44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20182C8u, false);
            ctx.R14 = (uint)0x2049E37u;
            Recomp.PushActiveCall(0x2049E36u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E36u)) return;
R2049E36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E20u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F1Cu);
            ctx.R1 = 1120403456u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20193F8u, false);
            ctx.R14 = (uint)0x2049E3Du;
            Recomp.PushActiveCall(0x2049E3Cu);
            Funcs.FUN_020193F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E3Cu)) return;
R2049E3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018244u, false);
            ctx.R14 = (uint)0x2049E41u;
            Recomp.PushActiveCall(0x2049E40u);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E40u)) return;
R2049E40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E40u, 7, true);
            // The R0/R1 pair left by FUN_02018244 moves into R2/R3, which frees R0 and R1 for
            // FUN_02025A78's first two arguments.
            ctx.R3 = ctx.R1;
            uint v45 = ctx.R0;
            uint v46 = 0;
            uint v47 = v45 + v46; ctx.C = v47 < v45; ctx.V = (int)((v45 ^ v47) & (v46 ^ v47)) < 0;
            ctx.R2 = v47;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F20u);
            ctx.R1 = 34598106u;
            ctx.R0 = 0u;
            uint v48 = 0u;
            // R4 = 0 is also the starting index of the second loop, which is reached after three
            // calls that must leave R4 as it is.
            ctx.N = (int)v48 < 0; ctx.Z = v48 == 0; ctx.R4 = v48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A78u, true);
            ctx.R14 = (uint)0x2049E4Fu;
            Recomp.PushActiveCall(0x2049E4Eu);
            Funcs.FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E4Eu)) return;
R2049E4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E40u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F24u);
            ctx.R0 = 1405206298u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = (uint)0x2049E55u;
            Recomp.PushActiveCall(0x2049E54u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E54u)) return;
R2049E54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = (uint)0x2049E59u;
            Recomp.PushActiveCall(0x2049E58u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E58u)) return;
R2049E58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E40u, 2, true);
            // A result of 2 from FUN_0203C2F8 sets the status to 1 and exits. Any other value
            // enters the second pass at its condition check, with R4 still 0.
            uint v49 = ctx.R0;
            uint v50 = 2u;
            uint v51 = v49 - v50; ctx.Z = v51 == 0; ctx.C = v49 >= v50; ctx.V = (int)((v49 ^ v50) & (v49 ^ v51)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049E8Au, true);
                goto R2049E8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E40u, 2, true) + CPUTiming.FetchCycles(0x2049E60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE0u);
            ctx.R0 = 34590188u;
            uint v52 = 1u;
            ctx.N = (int)v52 < 0; ctx.Z = v52 == 0; ctx.R1 = v52;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F28u);
            ctx.R0 = 1140917865u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
            goto R2049ED0;
// Second pass body: R7 now holds this entry's offset, R4 × 20, and R7 is reused after the call.
R2049E66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E60u, 9, true);
            Recomp.NoteBlock(ctx, (uint)0x2049E66u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2049E66u);
            ctx.R0 = 20u;
            ctx.R7 = ctx.R4;
            uint v53 = ctx.R0 * ctx.R7;
            ctx.R7 = v53;
            ctx.R1 = ctx.R5 + ctx.R7;
            uint v54 = ctx.R1;
            uint v55 = 200u;
            uint v56 = v54 + v55; ctx.N = (int)v56 < 0; ctx.Z = v56 == 0; ctx.C = v56 < v54; ctx.V = (int)((v54 ^ v56) & (v55 ^ v56)) < 0;
            ctx.R1 = v56;
            ctx.R1 = Loads.Halfword(ctx.R1);
            // This pass uses the buffer at sp+20, so the byte checked at sp+4+18 is again offset 2
            // of its own buffer.
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = (uint)0x2049E79u;
            Recomp.PushActiveCall(0x2049E78u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049E78u)) return;
R2049E78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E60u, 4, true);
            ctx.R0 = ctx.R13 + 4;
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            uint v57 = ctx.R0 - 25;
            ctx.Z = v57 == 0;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x2049E88u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E80u, 4, true);
                ctx.R1 = ctx.R5 + ctx.R7;
                // For an entry whose byte is 25, the halfword at record + offset + 200, the same
                // field passed to FUN_0203C8C0, is set to 0.
                ctx.R1 = ctx.R1 + 200;
                ctx.R0 = 0u;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            }
R2049E88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E80u, 1, true);
            ctx.R4 = ctx.R4 + 1;
// The bound is the halfword at record + 32, reread on every pass. A count of 0 gives 0 - 0 with N
// = V, so the body never runs.
R2049E8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E80u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 32);
            uint v58 = ctx.R4;
            uint v59 = ctx.R0;
            uint v60 = v58 - v59; ctx.N = (int)v60 < 0; ctx.V = (int)((v58 ^ v59) & (v58 ^ v60)) < 0;
            // Signed less-than: the loop continues while R4 is below the count.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049E66u, true);
                goto R2049E66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049E80u, 8, true) + CPUTiming.FetchCycles(0x2049EA0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF8u);
            ctx.R1 = 35256280u;
            // Shifting left and then right by 16 keeps only the low 16 bits of the sum. For
            // example, R6 = 0x10005 adds 5, so a counter of 10 becomes 15, and the halfword store
            // truncates any carry.
            ctx.R0 = ctx.R6 << 16;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF0u);
            ctx.R2 = 35256270u;
            ctx.R0 = 2u;
            // Repeats the threshold lookup through the signed byte at index 2, now against the
            // updated counter.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R2 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EF4u);
            ctx.R0 = 34591792u;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            uint v61 = ctx.R0;
            uint v62 = ctx.R1;
            uint v63 = v61 - v62; ctx.N = (int)v63 < 0; ctx.Z = v63 == 0; ctx.C = v61 >= v62; ctx.V = (int)((v61 ^ v62) & (v61 ^ v63)) < 0;
            // If the threshold is still above the counter the path goes to the second label.
            // Otherwise byte 3 of the flag table is set to 1 first, and both paths call
            // FUN_0203D064(1) and set the status to 1.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2049EC2u, true);
                goto R2049EC2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EA0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE4u);
            ctx.R0 = 35256332u;
            ctx.R4 = 1u;
            Memory.Write8(ctx.R0 + 3, (byte)ctx.R4);
            uint v64 = 1u;
            ctx.N = (int)v64 < 0; ctx.Z = v64 == 0; ctx.R0 = v64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D064u, true);
            ctx.R14 = (uint)0x2049EBBu;
            Recomp.PushActiveCall(0x2049EBAu);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049EBAu)) return;
R2049EBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EA0u, 3, true) + CPUTiming.FetchCycles(0x2049EC0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE0u);
            ctx.R0 = 34590188u;
            // R4 is still 1 after FUN_0203D064, and that value becomes the status.
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F2Cu);
            ctx.R0 = 2853136197u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2049ED0u, true);
            goto R2049ED0;
R2049EC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EC0u, 4, true);
            ctx.R0 = 1u;
            uint v65 = 1u;
            ctx.N = (int)v65 < 0; ctx.Z = v65 == 0; ctx.R4 = v65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D064u, true);
            ctx.R14 = (uint)0x2049ECBu;
            Recomp.PushActiveCall(0x2049ECAu);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049ECAu)) return;
R2049ECA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EC0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049EE0u);
            ctx.R0 = 34590188u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2049F30u);
            ctx.R0 = 616992652u;
// Common exit: R0 holds the value chosen by the path that jumped here, and it is passed to
// FUN_0203C0D8.
R2049ED0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = (uint)0x2049ED5u;
            Recomp.PushActiveCall(0x2049ED4u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049ED4u)) return;
// Entry point for the path whose byte at index 1 was zero; from here every path calls FUN_0205C7B4
// with 0.
R2049ED4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2049EC0u, 3, true);
            uint v66 = 0u;
            ctx.N = (int)v66 < 0; ctx.Z = v66 == 0; ctx.R0 = v66;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = (uint)0x2049EDBu;
            Recomp.PushActiveCall(0x2049EDAu);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2049EDAu)) return;
R2049EDA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2049EC0u, 3, true);
            // The routine's return value in R0 is always 0.
            uint v67 = 0u;
            ctx.N = (int)v67 < 0; ctx.Z = v67 == 0; ctx.R0 = v67;
            // Frees the 36-byte local area and then pops r4–r7 and the return word from the
            // 20-byte saved block.
            ctx.R13 = ctx.R13 + 36;
            uint v68 = ctx.R13;
            uint v69 = v68;
            ctx.R4 = Memory.Read32(v69);
            ctx.R5 = Memory.Read32(v69 + 4);
            ctx.R6 = Memory.Read32(v69 + 8);
            ctx.R7 = Memory.Read32(v69 + 12);
            uint v70 = Memory.Read32(v69 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v69, 5, false);
            ctx.R13 = v68 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(v70, (v70 & 1u) != 0u);
            // A popped word that matches the entry return address returns normally. Otherwise
            // control goes wherever that word points.
            if ((v70 & ~1u) != sentinel)
            {
                // Targets inside the routine that match a label continue there with the restored
                // registers.
                switch (v70 & ~1u)
                {
                    case 0x2049D6Au: goto R2049D6A;
                    case 0x2049D6Eu: goto R2049D6E;
                    case 0x2049D86u: goto R2049D86;
                    case 0x2049D90u: goto R2049D90;
                    case 0x2049DACu: goto R2049DAC;
                    case 0x2049DB4u: goto R2049DB4;
                    case 0x2049DC8u: goto R2049DC8;
                    case 0x2049DDCu: goto R2049DDC;
                    case 0x2049DF4u: goto R2049DF4;
                    case 0x2049E1Cu: goto R2049E1C;
                    case 0x2049E30u: goto R2049E30;
                    case 0x2049E66u: goto R2049E66;
                    case 0x2049E88u: goto R2049E88;
                    case 0x2049E8Au: goto R2049E8A;
                    case 0x2049EC2u: goto R2049EC2;
                    case 0x2049ED0u: goto R2049ED0;
                    case 0x2049ED4u: goto R2049ED4;
                    default:
                        // The subtraction is unsigned, so only addresses from 0x2049D4E up to
                        // 0x2049F33 (486 bytes) throw. Lower addresses wrap to large values and
                        // are handed to IndirectJump.
                        if ((v70 & ~1u) - 0x2049D4Eu < 486u) throw Recomp.JumpError("FUN_02049D4C", (uint)0x2049EDEu, v70);
                        // R14 is captured before IndirectJump runs, and TailJump receives that
                        // value together with the sentinel.
                        var jumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, v70);
                        Recomp.TailJump(ctx, jumpTarget, sentinel);
                        break;
                }
            }

            // Bit 5 of CPSR, the Thumb state bit, takes the value of bit 0 of the return address,
            // and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v70 & 1u) << 5), 0xFF);
        }
    }
}
