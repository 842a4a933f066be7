/*
 * Initialises the object whose address comes in R0, keeps R1 as an input, and returns the same
 * address in R0. It clears the words at offsets 4 and 8, stores 0x020FF650 at offset 0, and then
 * uses one of three 160-byte work areas in a 480-byte stack frame: SP when R0 lies from 0x02000000
 * to 0x02400000 and FUN_02026E10 returns nonzero, SP+0xA0 when that call returns zero, and
 * SP+0x140 when R0 is outside the range. Each area goes through FUN_0202E01C, FUN_0202DD10 and
 * FUN_0202E040, differing only in the R1 given to FUN_0202DD10, whose result is kept at offset 4.
 * FUN_0201B604 then receives that word and the address of offset 8; on a zero result the word goes
 * to FUN_02026CE8, is cleared, and FUN_02004C7C is called. Each call site is also a resume label,
 * so an unwinding call can re-enter just after it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B3FC8(RecompContext ctx)
            {
                Recomp.NoteEntry(34291656u);
                // LR with bit 0 cleared; the epilogue compares the popped return address with it
                // to tell an ordinary return from a jump.
                uint _ActiveIndirectReturn = ctx.R14 & 0xFFFFFFFEu;
                // Each label sits just after one call, so taking a pending resume skips the
                // prologue and continues as if that call had just returned; the frame and locals
                // the prologue built must still be on the guest stack.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34291680u))
                        goto __resume_020B3FE0;
                    if (Recomp.TakePendingResume(34291702u))
                        goto __resume_020B3FF6;
                    if (Recomp.TakePendingResume(34291720u))
                        goto __resume_020B4008;
                    if (Recomp.TakePendingResume(34291730u))
                        goto __resume_020B4012;
                    if (Recomp.TakePendingResume(34291738u))
                        goto __resume_020B401A;
                    if (Recomp.TakePendingResume(34291740u))
                        goto __resume_020B401C;
                    if (Recomp.TakePendingResume(34291754u))
                        goto __resume_020B402A;
                    if (Recomp.TakePendingResume(34291762u))
                        goto __resume_020B4032;
                    if (Recomp.TakePendingResume(34291770u))
                        goto __resume_020B403A;
                    if (Recomp.TakePendingResume(34291772u))
                        goto __resume_020B403C;
                    if (Recomp.TakePendingResume(34291786u))
                        goto __resume_020B404A;
                    if (Recomp.TakePendingResume(34291796u))
                        goto __resume_020B4054;
                    if (Recomp.TakePendingResume(34291804u))
                        goto __resume_020B405C;
                    if (Recomp.TakePendingResume(34291814u))
                        goto __resume_020B4066;
                    if (Recomp.TakePendingResume(34291824u))
                        goto __resume_020B4070;
                    if (Recomp.TakePendingResume(34291832u))
                        goto __resume_020B4078;
                }
                // Charges the prologue fetches and runs any scheduler events that are due before
                // the body executes.
                Scheduler.Cycles += CPUTiming.FetchCycles(34291648u, 10, true);
                Recomp.NoteBlock(ctx, 34291656u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34291656u);
                }
                // Pushes R4, R5, R6 and LR as four words ending at SP-4 and lowers SP by 16; the
                // epilogue pops them from the same offsets.
                uint _stackBase = ctx.R13;
                uint __stackAddr_3d = _stackBase - 0x00000010u;
                Memory.Write32(__stackAddr_3d, ctx.R4);
                Memory.Write32(__stackAddr_3d + 4u, ctx.R5);
                Memory.Write32(__stackAddr_3d + 8u, ctx.R6);
                Memory.Write32(__stackAddr_3d + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr_3d, 4, true);
                ctx.R13 = _stackBase - 0x00000010u;
                // Reserves 0x1E0 (480) bytes, three 160-byte areas at SP, SP+0xA0 and SP+0x140;
                // the epilogue adds the same amount back before popping.
                var __op_45 = ctx.R13;
                var __op_46 = 0x000001E0u;
                var __diff_47 = __op_45 - __op_46;
                ctx.R13 = __diff_47;
                // R4 and R5 hold the incoming R1 and R0 for the rest of the routine, while R0 to
                // R2 are reloaded as arguments for each call.
                ctx.R4 = ctx.R1;
                uint __op_4b = ctx.R0;
                uint __op_4c = 0x00000000u;
                uint _add55 = __op_4b + __op_4c;
                ctx.C = (_add55 < __op_4b);
                ctx.V = (int)((~(__op_4b ^ __op_4c) & (__op_4b ^ _add55)) & 0x80000000u) != 0;
                ctx.R5 = _add55;
                // Zero loaded with flags; it is the value stored to offsets 4 and 8 below.
                uint __op_4e = 0x00000000u;
                ctx.N = ((int)(__op_4e) < 0);
                ctx.Z = (__op_4e == 0);
                ctx.R0 = __op_4e;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34291840u);
                // Literal-pool constant written as the object's first word after both zero stores.
                ctx.R1 = 0x020FF650u;
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                Memory.Write32(ctx.R5 + 8u, ctx.R0);
                Memory.Write32(ctx.R5, ctx.R1);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34291680u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34291648u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                    // 0x020B3FE1 is the resume site 0x020B3FE0 with bit 0 set for Thumb; every
                    // call below follows the same pattern.
                    ctx.R14 = 34291681u;
                    Recomp.PushActiveCall(34291680u);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind passes through and this site is not where it resumes, the
                    // routine returns at once; the same check follows every call.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291680u))
                    {
                        return;
                    }
                }
                __resume_020B3FE0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291680u, 4, true);
                // R0 = 2 << 24 = 0x02000000; C from the unsigned compare is clear when R5 is below
                // it, which sends the object to the SP+0x140 path.
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 0x00000018;
                uint __op_5f = ctx.R5;
                uint __op_60 = ctx.R0;
                ctx.C = (__op_5f >= __op_60);
                if (!(ctx.C))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34291772u, true);
                    goto __resume_020B403C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34291680u, 4, true);
                // R0 = 9 << 22 = 0x02400000; C set with Z clear means R5 is strictly above it, so
                // 0x02400000 itself stays on this path while 0x02400004 jumps to SP+0x140.
                ctx.R0 = 9u;
                ctx.R0 = ctx.R0 << 0x00000016;
                uint __op_62 = ctx.R5;
                uint __op_63 = ctx.R0;
                var __diff_65 = __op_62 - __op_63;
                ctx.Z = (__diff_65 == 0);
                ctx.C = (__op_62 >= __op_63);
                if ((ctx.C && !(ctx.Z)))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34291772u, true);
                    goto __resume_020B403C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34291680u, 3, true);
                // The object address goes to FUN_02026E10; its R0 result picks between the SP and
                // SP+0xA0 areas.
                uint __op_67 = ctx.R5;
                uint __op_68 = 0x00000000u;
                uint _add79 = __op_67 + __op_68;
                ctx.N = ((int)(_add79) < 0);
                ctx.Z = (_add79 == 0);
                ctx.C = (_add79 < __op_67);
                ctx.V = (int)((~(__op_67 ^ __op_68) & (__op_67 ^ _add79)) & 0x80000000u) != 0;
                ctx.R0 = _add79;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713680u, true);
                ctx.R14 = 34291703u;
                Recomp.PushActiveCall(34291702u);
                Funcs.FUN_02026E10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291702u))
                {
                    return;
                }
                __resume_020B3FF6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291680u, 2, true);
                uint __op_81 = ctx.R0;
                uint __op_82 = 0x00000000u;
                var __diff_84 = __op_81 - __op_82;
                ctx.Z = (__diff_84 == 0);
                // A zero result picks the SP+0xA0 area at 0x020B401C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34291740u, true);
                    goto __resume_020B401C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34291680u, 3, true) + CPUTiming.FetchCycles(34291712u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34291844u);
                // Loads the address 0x020FAB58 and then the word stored there, which becomes R2,
                // the third argument to FUN_0202E01C.
                ctx.R2 = 0x020FAB58u;
                // R6 keeps the chosen area, here SP itself, so the next two calls receive it again
                // in R0.
                ctx.R6 = ctx.R13;
                uint _read_86 = ctx.R2;
                ctx.R2 = Loads.Word(_read_86);
                ctx.R0 = ctx.R6;
                // R1 is the saved second argument of this routine.
                uint __op_8a = ctx.R4;
                uint __op_8b = 0x00000000u;
                uint _add92 = __op_8a + __op_8b;
                ctx.N = ((int)(_add92) < 0);
                ctx.Z = (_add92 == 0);
                ctx.C = (_add92 < __op_8a);
                ctx.V = (int)((~(__op_8a ^ __op_8b) & (__op_8a ^ _add92)) & 0x80000000u) != 0;
                ctx.R1 = _add92;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 34291721u;
                Recomp.PushActiveCall(34291720u);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291720u))
                {
                    return;
                }
                __resume_020B4008:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291712u, 5, true);
                // R1 = ~0 = 0xFFFFFFFF goes to FUN_0202DD10 on this path and on the SP+0x140 path;
                // the SP+0xA0 path passes 1.
                ctx.R1 = 0u;
                uint __op_94 = ctx.R6;
                uint __op_95 = 0x00000000u;
                uint _add9d = __op_94 + __op_95;
                ctx.C = (_add9d < __op_94);
                ctx.V = (int)((~(__op_94 ^ __op_95) & (__op_94 ^ _add9d)) & 0x80000000u) != 0;
                ctx.R0 = _add9d;
                uint _not9f = ~ctx.R1;
                ctx.N = ((int)(_not9f) < 0);
                ctx.Z = (_not9f == 0);
                ctx.R1 = _not9f;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 34291731u;
                Recomp.PushActiveCall(34291730u);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291730u))
                {
                    return;
                }
                __resume_020B4012:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291712u, 4, true);
                // FUN_0202DD10's result replaces the zero at offset 4 and is what FUN_0201B604
                // receives later.
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                uint __op_a6 = ctx.R6;
                uint __op_a7 = 0x00000000u;
                uint _adda8 = __op_a6 + __op_a7;
                ctx.N = ((int)(_adda8) < 0);
                ctx.Z = (_adda8 == 0);
                ctx.C = (_adda8 < __op_a6);
                ctx.V = (int)((~(__op_a6 ^ __op_a7) & (__op_a6 ^ _adda8)) & 0x80000000u) != 0;
                ctx.R0 = _adda8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 34291739u;
                Recomp.PushActiveCall(34291738u);
                // FUN_0202E040 is the last call made on the area before the paths meet.
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291738u))
                {
                    return;
                }
                __resume_020B401A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291712u, 1, true);
                // All three paths join at 0x020B405C.
                Scheduler.Cycles += CPUTiming.JumpCycles(34291804u, true);
                goto __resume_020B405C;
                // Same sequence as the block above, run on the area at SP+0xA0.
                __resume_020B401C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291712u, 2, true) + CPUTiming.FetchCycles(34291744u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34291844u);
                ctx.R2 = 0x020FAB58u;
                ctx.R6 = ctx.R13 + 0x000000A0u;
                uint _readb0 = ctx.R2;
                ctx.R2 = Loads.Word(_readb0);
                ctx.R0 = ctx.R6;
                uint __opb4 = ctx.R4;
                uint __opb5 = 0x00000000u;
                uint _addb6 = __opb4 + __opb5;
                ctx.N = ((int)(_addb6) < 0);
                ctx.Z = (_addb6 == 0);
                ctx.C = (_addb6 < __opb4);
                ctx.V = (int)((~(__opb4 ^ __opb5) & (__opb4 ^ _addb6)) & 0x80000000u) != 0;
                ctx.R1 = _addb6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 34291755u;
                Recomp.PushActiveCall(34291754u);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291754u))
                {
                    return;
                }
                __resume_020B402A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291744u, 4, true);
                uint __opb8 = ctx.R6;
                uint __opb9 = 0x00000000u;
                uint _addba = __opb8 + __opb9;
                ctx.C = (_addba < __opb8);
                ctx.V = (int)((~(__opb8 ^ __opb9) & (__opb8 ^ _addba)) & 0x80000000u) != 0;
                ctx.R0 = _addba;
                uint __opbc = 0x00000001u;
                ctx.N = ((int)(__opbc) < 0);
                ctx.Z = (__opbc == 0);
                // Only this path gives FUN_0202DD10 R1 = 1.
                ctx.R1 = __opbc;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 34291763u;
                Recomp.PushActiveCall(34291762u);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291762u))
                {
                    return;
                }
                __resume_020B4032:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291744u, 4, true);
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                uint __opbe = ctx.R6;
                uint __opbf = 0x00000000u;
                uint _addc0 = __opbe + __opbf;
                ctx.N = ((int)(_addc0) < 0);
                ctx.Z = (_addc0 == 0);
                ctx.C = (_addc0 < __opbe);
                ctx.V = (int)((~(__opbe ^ __opbf) & (__opbe ^ _addc0)) & 0x80000000u) != 0;
                ctx.R0 = _addc0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 34291771u;
                Recomp.PushActiveCall(34291770u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291770u))
                {
                    return;
                }
                __resume_020B403A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291744u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34291804u, true);
                goto __resume_020B405C;
                // Reached when the object address is outside 0x02000000..0x02400000; the same
                // sequence runs on the area at SP+0x140.
                __resume_020B403C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291744u, 2, true) + CPUTiming.FetchCycles(34291776u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34291844u);
                ctx.R2 = 0x020FAB58u;
                ctx.R6 = ctx.R13 + 0x00000140u;
                uint _readc4 = ctx.R2;
                ctx.R2 = Loads.Word(_readc4);
                ctx.R0 = ctx.R6;
                uint __opc8 = ctx.R4;
                uint __opc9 = 0x00000000u;
                uint _addca = __opc8 + __opc9;
                ctx.N = ((int)(_addca) < 0);
                ctx.Z = (_addca == 0);
                ctx.C = (_addca < __opc8);
                ctx.V = (int)((~(__opc8 ^ __opc9) & (__opc8 ^ _addca)) & 0x80000000u) != 0;
                ctx.R1 = _addca;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
                ctx.R14 = 34291787u;
                Recomp.PushActiveCall(34291786u);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291786u))
                {
                    return;
                }
                __resume_020B404A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291776u, 5, true);
                ctx.R1 = 0u;
                uint __opcc = ctx.R6;
                uint __opcd = 0x00000000u;
                uint _addce = __opcc + __opcd;
                ctx.C = (_addce < __opcc);
                ctx.V = (int)((~(__opcc ^ __opcd) & (__opcc ^ _addce)) & 0x80000000u) != 0;
                ctx.R0 = _addce;
                uint __opd0 = ~ctx.R1;
                ctx.N = ((int)(__opd0) < 0);
                ctx.Z = (__opd0 == 0);
                ctx.R1 = __opd0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
                ctx.R14 = 34291797u;
                Recomp.PushActiveCall(34291796u);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291796u))
                {
                    return;
                }
                __resume_020B4054:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291776u, 4, true);
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                uint __opd2 = ctx.R6;
                uint __opd3 = 0x00000000u;
                uint _addd4 = __opd2 + __opd3;
                ctx.N = ((int)(_addd4) < 0);
                ctx.Z = (_addd4 == 0);
                ctx.C = (_addd4 < __opd2);
                ctx.V = (int)((~(__opd2 ^ __opd3) & (__opd2 ^ _addd4)) & 0x80000000u) != 0;
                ctx.R0 = _addd4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
                ctx.R14 = 34291805u;
                Recomp.PushActiveCall(34291804u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291804u))
                {
                    return;
                }
                // FUN_0201B604 gets R0 = the word at offset 4 and R1 = R5 + 8, the address of the
                // second zeroed word.
                __resume_020B405C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291776u, 2, true) + CPUTiming.FetchCycles(34291808u, 3, true);
                ctx.R1 = ctx.R5;
                uint _readd6 = ctx.R5 + 4u;
                ctx.R0 = Loads.Word(_readd6);
                uint __opd8 = ctx.R1;
                uint __opd9 = 0x00000008u;
                uint _addda = __opd8 + __opd9;
                ctx.N = ((int)(_addda) < 0);
                ctx.Z = (_addda == 0);
                ctx.C = (_addda < __opd8);
                ctx.V = (int)((~(__opd8 ^ __opd9) & (__opd8 ^ _addda)) & 0x80000000u) != 0;
                ctx.R1 = _addda;
                Scheduler.Cycles += CPUTiming.JumpCycles(33666564u, true);
                ctx.R14 = 34291815u;
                Recomp.PushActiveCall(34291814u);
                Funcs.FUN_0201B604(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291814u))
                {
                    return;
                }
                __resume_020B4066:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291808u, 2, true);
                uint __opdc = ctx.R0;
                uint __opdd = 0x00000000u;
                var __diff_df = __opdc - __opdd;
                ctx.N = ((int)(__diff_df) < 0);
                ctx.Z = (__diff_df == 0);
                ctx.C = (__opdc >= __opdd);
                ctx.V = (int)(((__opdc ^ __opdd) & (__opdc ^ __diff_df)) & 0x80000000u) != 0;
                // A nonzero result skips the cleanup and goes straight to the epilogue at
                // 0x020B4078.
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34291832u, true);
                    goto __resume_020B4078;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34291808u, 3, true);
                // On zero, the offset-4 word is handed to FUN_02026CE8 and then cleared before
                // FUN_02004C7C runs with R0 = 0.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34291825u;
                Recomp.PushActiveCall(34291824u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291824u))
                {
                    return;
                }
                __resume_020B4070:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34291808u, 4, true);
                uint __opeb = 0x00000000u;
                ctx.N = ((int)(__opeb) < 0);
                ctx.Z = (__opeb == 0);
                ctx.R0 = __opeb;
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33574012u, true);
                ctx.R14 = 34291833u;
                Recomp.PushActiveCall(34291832u);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291832u))
                {
                    return;
                }
                // The do/while(false) block only scopes the return-address variable used after it.
                __resume_020B4078:;
                uint ___nextAddr_cf_12;
                do
                {
                    // The object address from R5 becomes the return value, and SP gets the 0x1E0
                    // bytes of locals back before the pop.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34291808u, 3, true);
                    uint __opf6 = ctx.R5;
                    uint __opf7 = 0x00000000u;
                    uint _addf8 = __opf6 + __opf7;
                    ctx.N = ((int)(_addf8) < 0);
                    ctx.Z = (_addf8 == 0);
                    ctx.C = (_addf8 < __opf6);
                    ctx.V = (int)((~(__opf6 ^ __opf7) & (__opf6 ^ _addf8)) & 0x80000000u) != 0;
                    ctx.R0 = _addf8;
                    var __op_fa = ctx.R13;
                    var __op_fb = 0x000001E0u;
                    var _add12f = __op_fa + __op_fb;
                    ctx.R13 = _add12f;
                    var __stackBase_f9 = ctx.R13;
                    uint __stackAddr_f9_b0 = __stackBase_f9;
                    // Restores R4 to R6 and reads the return address, then SP moves past the 16
                    // saved bytes.
                    ctx.R4 = Memory.Read32(__stackAddr_f9_b0);
                    ctx.R5 = Memory.Read32(__stackAddr_f9_b0 + 4u);
                    ctx.R6 = Memory.Read32(__stackAddr_f9_b0 + 8u);
                    ___nextAddr_cf_12 = Memory.Read32(__stackAddr_f9_b0 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr_f9_b0, 4, false);
                    ctx.R13 = __stackBase_f9 + 0x00000010u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(___nextAddr_cf_12, (___nextAddr_cf_12 & 1u) != 0u);
                    // A target equal to the caller's return is an ordinary return and falls
                    // through to the T-bit update.
                    if ((___nextAddr_cf_12 & ~1u) == _ActiveIndirectReturn)
                    {
                    }
                    else
                    {
                        // A return address landing on one of this routine's block labels re-enters
                        // the body there instead of leaving.
                        switch ((___nextAddr_cf_12 & ~1u))
                        {
                            case 34291680u:
                                goto __resume_020B3FE0;
                            case 34291740u:
                                goto __resume_020B401C;
                            case 34291772u:
                                goto __resume_020B403C;
                            case 34291804u:
                                goto __resume_020B405C;
                            case 34291832u:
                                goto __resume_020B4078;
                        }
                        // Any other target inside 0x020B3FCA..0x020B4087 throws; 0x020B4000 gives
                        // 0x36, within 0xBD, while targets below the start wrap to large unsigned
                        // values and pass.
                        if (((___nextAddr_cf_12 & ~1u) - 34291658u) <= 0x000000BDu)
                        {
                            throw Recomp.JumpError("FUN_020B3FC8", 34291836u, ___nextAddr_cf_12);
                        }
                        // Targets outside the routine run as an indirect jump, with the LR
                        // captured beforehand and the caller's return handed to TailJump.
                        uint _activeRetAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, ___nextAddr_cf_12);
                        Recomp.TailJump(ctx, _activeRetAddr, _ActiveIndirectReturn);
                    }
                } while (false);
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, choosing Thumb or
                // ARM state for the code returned to.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((___nextAddr_cf_12 & 1u) << 5), 0xFF);
            }
        }
    }
}
