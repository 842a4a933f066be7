/*
 * Runs one ARM routine against the emulated registers and memory in ctx. It saves R3–R7 and the
 * return address, reserves 64 bytes of stack, and calls FUN_020B4BDC with 3, keeping the pointer
 * it returns in R5. The incoming R0 indexes a 12-byte-stride word table, and that word indexes
 * 10-byte records in a second table. The record's halfword is passed to FUN_02044A64, and its byte
 * (1, 2 or 3) picks a path that ends in FUN_02025A28 or FUN_02025A68. All paths meet at
 * L_02081FAC, which stores R5+4 at R5, calls FUN_020B4C30 with 1 and pops the frame. Each call
 * site is bracketed by PushActiveCall/PopActiveCall, and a pending resume jumps straight to the
 * label after the matching site.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the index in R0, and leaves R3–R7 and R13 as it found them because they are
        /// pushed on entry and popped at L_02081FC4; R0–R2 are not restored.
        /// </summary>
        public static void FUN_0207D37C(LibRecomp.RecompContext ctx)
        {
            // 34067324 is 0x0207D37C, the address in the method's name; the other decimal
            // call-site arguments below are addresses in the same range.
            Recomp.NoteEntry(34067324u);
            // The entry return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell an ordinary return from a redirected one.
            uint _r14End = ctx.R14 & 4294967294u;
            // Each TakePendingResume test matches one call-site address used with PushActiveCall
            // below and skips the prologue, so the stack frame must already exist when resuming.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34067336u)) goto L_02081E88;
                if (Recomp.TakePendingResume(34067370u)) goto L_02081E9A;
                if (Recomp.TakePendingResume(34067394u)) goto L_02081EC2;
                if (Recomp.TakePendingResume(34067404u)) goto L_02081ED4;
                if (Recomp.TakePendingResume(34067424u)) goto L_02081EF8;
                if (Recomp.TakePendingResume(34067430u)) goto L_02081F04;
                if (Recomp.TakePendingResume(34067436u)) goto L_02081F10;
                if (Recomp.TakePendingResume(34067442u)) goto L_02081F1C;
                if (Recomp.TakePendingResume(34067450u)) goto L_02081F2C;
                if (Recomp.TakePendingResume(34067452u)) goto L_02081F38;
                if (Recomp.TakePendingResume(34067460u)) goto L_02081F4C;
                if (Recomp.TakePendingResume(34067468u)) goto L_02081F5C;
                if (Recomp.TakePendingResume(34067476u)) goto L_02081F70;
                if (Recomp.TakePendingResume(34067480u)) goto L_02081F78;
                if (Recomp.TakePendingResume(34067482u)) goto L_02081F80;
                if (Recomp.TakePendingResume(34067488u)) goto L_02081F88;
                if (Recomp.TakePendingResume(34067496u)) goto L_02081FAC;
                if (Recomp.TakePendingResume(34067506u)) goto L_02081FC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34067296u, 2, true) + CPUTiming.FetchCycles(34067328u, 4, true);
            Recomp.NoteBlock(ctx, 34067324u);
            // Pending scheduler events are serviced before any register or memory changes, once
            // the cycle count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067324u);
            // Pushes six words, lowest register at the lowest address: R3 at the new SP and R14 at
            // SP+0x14; the epilogue reads them back with the same layout.
            uint _r13old = ctx.R13;
            uint _r13new = _r13old - 0x00000018;
            Memory.Write32(_r13new, ctx.R3);
            Memory.Write32(_r13new + 0x00000004, ctx.R4);
            Memory.Write32(_r13new + 0x00000008, ctx.R5);
            Memory.Write32(_r13new + 0x0000000C, ctx.R6);
            Memory.Write32(_r13new + 0x00000010, ctx.R7);
            Memory.Write32(_r13new + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13new, 6, true);
            ctx.R13 = _r13old - 0x00000018;
            // Reserves 64 bytes of locals below the saved registers; the jump-table cases use the
            // 16-byte slots at SP, SP+0x10, SP+0x20 and SP+0x30.
            ctx.R13 = ctx.R13 - 0x00000040;
            // Copies the argument into R6 through an add of zero, which also clears C and V, since
            // x + 0 never carries or overflows.
            uint _v182 = ctx.R0;
            uint _v183 = 0x00000000;
            uint _v184 = _v182 + _v183;
            ctx.C = _v184 < _v182;
            ctx.V = (int)((_v182 ^ _v184) & (_v183 ^ _v184)) < 0;
            ctx.R6 = _v184;
            // Loading a constant sets only N and Z, both false for 3.
            uint _v185 = 0x00000003;
            ctx.N = (int)_v185 < 0;
            ctx.Z = _v185 == 0;
            ctx.R0 = _v185;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294748, true);
            // The link value is the call site 0x0207D388 with bit 0 set, marking a Thumb return;
            // every call below follows this pattern.
            ctx.R14 = 34067337u;
            Recomp.PushActiveCall(34067336u);
            Funcs.FUN_020B4BDC(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that this site cannot resume, the method returns at
            // once without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067336u)) return;
L_02081E88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067328u, 12, true) + CPUTiming.FetchCycles(34067360u, 5, true);
            // R5 keeps the pointer returned by FUN_020B4BDC for the final store at L_02081FAC.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R6;
            ctx.R0 = 0x0000000C;
            // Scales the argument into a byte offset: argument 5 gives 60, so the word is read at
            // 35277104 + 60. R4 and R7 keep offset and base so L_02081E9A can reread the same
            // word.
            uint _v192 = ctx.R0 * ctx.R4;
            ctx.R4 = _v192;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067512);
            ctx.R7 = 35277104u;
            ctx.R3 = 0x0000000A;
            ctx.R2 = Loads.Word(ctx.R7 + ctx.R4);
            ctx.R6 = 0x0000000A;
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067516);
            ctx.R2 = 34502420u;
            // The table word is a record number scaled by 10: record 7 gives 70, and the halfword
            // at 34502420 + 70 goes to FUN_02044A64 in R1.
            uint _v195 = ctx.R6 * ctx.R1;
            ctx.R1 = _v195;
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067520);
            ctx.R0 = 34627764u;
            // R2 points four bytes into the block returned by FUN_020B4BDC.
            ctx.R2 = ctx.R5 + 0x00000004;
            uint _v198 = ctx.R3;
            uint _v199 = 0x000000F6;
            uint _v200 = _v198 + _v199;
            ctx.N = (int)_v200 < 0;
            ctx.Z = _v200 == 0;
            ctx.C = _v200 < _v198;
            ctx.V = (int)((_v198 ^ _v200) & (_v199 ^ _v200)) < 0;
            ctx.R3 = _v200;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620, true);
            ctx.R14 = 34067371u;
            Recomp.PushActiveCall(34067370u);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067370u)) return;
L_02081E9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067360u, 7, true);
            // The word is read again because R0–R3 are reloaded after the call. The byte at
            // 34502418 + 10·record lies two bytes before the halfword read above.
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R4);
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067524);
            ctx.R0 = 34502418u;
            uint _v204 = ctx.R6 * ctx.R1;
            ctx.R1 = _v204;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // Only Z is updated. A byte of 1 goes to L_02081EC2, 2 to L_02081F70 and 3 to
            // L_02081F78; any other value, 0 included, goes straight to L_02081FAC.
            uint _v205 = ctx.R0 - 0x00000001;
            ctx.Z = _v205 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067394, true);
                goto L_02081EC2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34067360u, 2, true);
            uint _v208 = ctx.R0;
            uint _v209 = 0x00000002;
            uint _v210 = _v208 - _v209;
            ctx.Z = _v210 == 0;
            ctx.C = _v208 >= _v209;
            ctx.V = (int)((_v208 ^ _v209) & (_v208 ^ _v210)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067476, true);
                goto L_02081F70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34067360u, 2, true);
            uint _v213 = ctx.R0;
            uint _v214 = 0x00000003;
            uint _v215 = _v213 - _v214;
            ctx.Z = _v215 == 0;
            ctx.C = _v213 >= _v214;
            ctx.V = (int)((_v213 ^ _v214) & (_v213 ^ _v215)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067480, true);
                goto L_02081F78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34067392u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34067496, true);
            goto L_02081FAC;
L_02081EC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067392u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067528);
            // R4 = 0x1FB (507) is kept across FUN_020C9EE4, as R4 is callee-saved, and later
            // reduced by 0xB6–0xB9 to give 325, 324, 323 or 322.
            ctx.R4 = 0x000001FB;
            ctx.R1 = 0x00000000;
            uint _v219 = ctx.R4;
            uint _v220 = 0x00000000;
            uint _v221 = _v219 + _v220;
            ctx.N = (int)_v221 < 0;
            ctx.Z = _v221 == 0;
            ctx.C = _v221 < _v219;
            ctx.V = (int)((_v219 ^ _v221) & (_v220 ^ _v221)) < 0;
            ctx.R0 = _v221;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540, true);
            ctx.R14 = 34067405u;
            Recomp.PushActiveCall(34067404u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067404u)) return;
L_02081ED4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067392u, 2, true);
            uint _v224 = ctx.R0;
            uint _v225 = 0x00000003;
            uint _v226 = _v224 - _v225;
            ctx.Z = _v226 == 0;
            ctx.C = _v224 >= _v225;
            // This is an unsigned compare: C set and Z clear means R0 > 3, so any larger result,
            // including ones negative as signed, skips to L_02081FAC, while 0–3 index the table.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067496, true);
                goto L_02081FAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34067392u, 6, true);
            // Reads the byte at 0x0207D3DC + R0 from emulated memory. The 16-bit sign extension
            // leaves it unchanged, since a byte never exceeds 255, and the target is 0x0207D3DE
            // plus that byte.
            ctx.R0 = ctx.R0 + 0x0207D3D6;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x00000006);
            ctx.R0 = ctx.R0 << 0x00000010;
            ctx.R0 = (uint)((int)ctx.R0 >> 0x00000010);
            uint _v237 = 0x0207D3DE + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v237, true);
            uint _r14End_e = _v237 & 4294967294u;
            // Only four targets are known, pairing SP+0x30, SP+0x20, SP+0x10 and SP with 322, 323,
            // 324 and 325; any other computed address throws SwitchError.
            switch (_r14End_e)
            {
                case 0x0207D3E0: goto L_02081EF8;
                case 0x0207D3FC: goto L_02081F38;
                case 0x0207D404: goto L_02081F4C;
                case 0x0207D40C: goto L_02081F5C;
                default: throw Recomp.SwitchError("FUN_0207D37C", 0x0207D3DAu, _v237);
            }
L_02081EF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 3, true);
            // First case: the buffer is SP+0x30 and R4 = 507 − 0xB9 = 322; it falls through into
            // the shared call sequence.
            ctx.R7 = ctx.R13 + 0x00000030;
            ctx.R0 = ctx.R7;
            ctx.R4 = ctx.R4 - 0x000000B9;
L_02081F04:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 3, true);
            // L_02081F04 is the join point for all four cases, reached by backward jumps, so it
            // notes its own block and services events.
            Recomp.NoteBlock(ctx, 34067430u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067430u);
            uint _v242 = ctx.R4;
            uint _v243 = 0x00000000;
            uint _v244 = _v242 + _v243;
            ctx.N = (int)_v244 < 0;
            ctx.Z = _v244 == 0;
            ctx.C = _v244 < _v242;
            ctx.V = (int)((_v242 ^ _v244) & (_v243 ^ _v244)) < 0;
            // FUN_0203C8C0 receives the chosen buffer in R0 and the derived value 322–325 in R1.
            ctx.R1 = _v244;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34067437u;
            Recomp.PushActiveCall(34067436u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067436u)) return;
L_02081F10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 3, true);
            // R7 still holds the buffer, so FUN_020750A0 receives the same buffer that
            // FUN_0203C8C0 was given.
            uint _v248 = ctx.R7;
            uint _v249 = 0x00000000;
            uint _v250 = _v248 + _v249;
            ctx.N = (int)_v250 < 0;
            ctx.Z = _v250 == 0;
            ctx.C = _v250 < _v248;
            ctx.V = (int)((_v248 ^ _v250) & (_v249 ^ _v250)) < 0;
            ctx.R0 = _v250;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34067443u;
            Recomp.PushActiveCall(34067442u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067442u)) return;
L_02081F1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 4, true);
            // The result moves to R1, and R0 becomes R6, which has held 10 since L_02081E88.
            ctx.R1 = ctx.R0;
            uint _v252 = ctx.R6;
            uint _v253 = 0x00000000;
            uint _v254 = _v252 + _v253;
            ctx.N = (int)_v254 < 0;
            ctx.Z = _v254 == 0;
            ctx.C = _v254 < _v252;
            ctx.V = (int)((_v252 ^ _v254) & (_v253 ^ _v254)) < 0;
            ctx.R0 = _v254;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34067451u;
            Recomp.PushActiveCall(34067450u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067450u)) return;
L_02081F2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34067496, true);
            goto L_02081FAC;
L_02081F38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067424u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 2, true);
            // The remaining cases differ only in buffer offset and subtracted amount: 507 − 0xB8 =
            // 323 here, then 324 and 325 below.
            ctx.R7 = ctx.R13 + 0x00000020;
            ctx.R0 = ctx.R7;
            ctx.R4 = ctx.R4 - 0x000000B8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067430, true);
            goto L_02081F04;
L_02081F4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 4, true);
            ctx.R7 = ctx.R13 + 0x00000010;
            ctx.R0 = ctx.R7;
            ctx.R4 = ctx.R4 - 0x000000B7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067430, true);
            goto L_02081F04;
L_02081F5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 4, true);
            ctx.R7 = ctx.R13;
            ctx.R0 = ctx.R7;
            ctx.R4 = ctx.R4 - 0x000000B6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067430, true);
            goto L_02081F04;
L_02081F70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067532);
            // Byte 2 loads 0x192 (402) and byte 3 loads 0x195 (405). Both then call FUN_020C9EE4
            // with R1 = 0, the routine the byte-1 path called with 507.
            ctx.R0 = 0x00000192;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067482, true);
            goto L_02081F80;
L_02081F78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34067536);
            ctx.R0 = 0x00000195;
L_02081F80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067456u, 3, true);
            uint _v217 = 0x00000000;
            ctx.N = (int)_v217 < 0;
            ctx.Z = _v217 == 0;
            ctx.R1 = _v217;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540, true);
            ctx.R14 = 34067489u;
            Recomp.PushActiveCall(34067488u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067488u)) return;
L_02081F88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067488u, 4, true);
            // The result goes in R1 with R0 = 11 for FUN_02025A68, whereas the byte-1 path used R0
            // = 10 and FUN_02025A28.
            uint _v258 = ctx.R0;
            uint _v259 = 0x00000000;
            uint _v260 = _v258 + _v259;
            ctx.C = _v260 < _v258;
            ctx.V = (int)((_v258 ^ _v260) & (_v259 ^ _v260)) < 0;
            ctx.R1 = _v260;
            uint _v261 = 0x0000000B;
            ctx.N = (int)_v261 < 0;
            ctx.Z = _v261 == 0;
            ctx.R0 = _v261;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648, true);
            ctx.R14 = 34067497u;
            Recomp.PushActiveCall(34067496u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067496u)) return;
L_02081FAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067488u, 5, true);
            // Every path ends here. The block's first word gets R5 + 4, so a block at 0x1000 holds
            // 0x1004 there, and FUN_020B4C30 is then called with 1.
            uint _v264 = ctx.R5;
            uint _v265 = 0x00000004;
            uint _v266 = _v264 + _v265;
            ctx.C = _v266 < _v264;
            ctx.V = (int)((_v264 ^ _v266) & (_v265 ^ _v266)) < 0;
            ctx.R0 = _v266;
            Memory.Write32(ctx.R5, ctx.R0);
            uint _v268 = 0x00000001;
            ctx.N = (int)_v268 < 0;
            ctx.Z = _v268 == 0;
            ctx.R0 = _v268;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294832, true);
            ctx.R14 = 34067507u;
            Recomp.PushActiveCall(34067506u);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067506u)) return;
L_02081FC4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34067488u, 2, true);
            // Releases the 64-byte area before popping, since the saved words sit directly above
            // it.
            ctx.R13 = ctx.R13 + 0x00000040;
            uint _r13old_10 = ctx.R13;
            uint _r13new_10 = _r13old_10;
            ctx.R3 = Memory.Read32(_r13new_10);
            ctx.R4 = Memory.Read32(_r13new_10 + 0x00000004);
            ctx.R5 = Memory.Read32(_r13new_10 + 0x00000008);
            ctx.R6 = Memory.Read32(_r13new_10 + 0x0000000C);
            ctx.R7 = Memory.Read32(_r13new_10 + 0x00000010);
            // The popped return address is kept in a local rather than written to R14.
            uint _r14 = Memory.Read32(_r13new_10 + 0x00000014);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13new_10, 6, false);
            ctx.R13 = _r13old_10 + 0x00000018;
            // The jump cost depends on bit 0 of the popped address, which marks a Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(_r14, (_r14 & 1) != 0);
            // A popped address equal to the entry return address is an ordinary return; any other
            // value is followed as a jump.
            if ((_r14 & 4294967294u) != _r14End)
            {
                _r14End_e = _r14 & 4294967294u;
                switch (_r14End_e)
                {
                    // Addresses that start a block of this routine continue at the matching label.
                    case 0x0207D3C2: goto L_02081EC2;
                    case 0x0207D3E0: goto L_02081EF8;
                    case 0x0207D3E6: goto L_02081F04;
                    case 0x0207D3FC: goto L_02081F38;
                    case 0x0207D404: goto L_02081F4C;
                    case 0x0207D40C: goto L_02081F5C;
                    case 0x0207D414: goto L_02081F70;
                    case 0x0207D418: goto L_02081F78;
                    case 0x0207D41A: goto L_02081F80;
                    case 0x0207D428: goto L_02081FAC;
                    default:
                    {
                        // Other addresses from 0x0207D37E up to 0x0207D453 fall inside the routine
                        // without a label and throw JumpError. Unsigned wraparound makes addresses
                        // below the start fail the test.
                        if ((_r14 & 4294967294u) - 0x0207D37E < 0x000000D6)
                            throw Recomp.JumpError("FUN_0207D37C", 0x0207D434u, _r14);
                        // Addresses outside the routine go through IndirectJump, and TailJump then
                        // receives the prior R14 and the entry return address.
                        uint _tailPrev = ctx.R14;
                        Recomp.IndirectJump(ctx, _r14);
                        Recomp.TailJump(ctx, _tailPrev, _r14End); break;
                    }
                }
            }
            // CPSR bit 5 (T) is replaced with bit 0 of the return address, and the other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_r14 & 1) << 5), 0xFF);
            return;
        }

    }
}
