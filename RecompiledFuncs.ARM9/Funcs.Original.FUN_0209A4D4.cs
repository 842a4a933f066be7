using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes a base pointer in r0 and keeps it in r5. Calls FUN_020018C0 with base+0x20, then
        /// FUN_0209A370 and FUN_0209A394 with fixed arguments. It then writes registers from
        /// 0x0400046C upward, using the halfword h at base+0x50 and its negation.
        /// </summary>
        public static void FUN_0209A4D4(RecompContext ctx) {
            Recomp.NoteEntry(0x0209A4D4);
            // SP=0x027FFD40 LR=0x0202E88C NoReturn=false IsThumb=false(ARM :1) 
            uint _entryLRBit0 = ctx.R14 & ~1U;
            // Resuming skips the prologue and the code before the matching call, because the
            // 40-byte frame and its stack arguments are already in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0209A4E0)) goto Block_11;
                if (Recomp.TakePendingResume(0x0209A500)) goto Block_13;
                if (Recomp.TakePendingResume(0x0209A516)) goto Block_15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A4C0, 6, true);
            Recomp.NoteBlock(ctx, 0x0209A4D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209A4D4);

            // :0 PUSH {r3, r4, r5, r6, r7, lr}
            uint _push_0_sp = ctx.R13;
            // Full-descending push: r3 lands at the lowest address and lr at the top. SP is
            // lowered only after all six stores. With the 16 bytes reserved next for outgoing
            // stack arguments, the frame is 40 bytes.
            uint _push_0_addr = _push_0_sp - 24u;
            NTRModern.ARM9.Memory.Write32(_push_0_addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_0_addr, 6, true);
            ctx.R13 = _push_0_sp - 24u;
            // :1 SUB SP, SP, #0x10
            ctx.R13 = ctx.R13 - 16u;
            // :2 MOV r5, r0
            ctx.R5 = ctx.R0;
            // :3 ADDS r0, r0, #0x20
            uint _addsOp1_3 = ctx.R0;
            uint _addsOp2_3 = 32u;
            uint _adds_3 = _addsOp1_3 + _addsOp2_3;
            ctx.N = ((int)_adds_3) < 0;
            ctx.Z = _adds_3 == 0;
            ctx.C = (_adds_3 < _addsOp1_3);
            ctx.V = (((_addsOp1_3 ^ _adds_3) & (_addsOp2_3 ^ _adds_3)) & 0x80000000U) != 0;
            ctx.R0 = _adds_3;
            // :4 BL 0x020018C0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018C0, true);
            ctx.R14 = 0x0209A4E1; Recomp.PushActiveCall(0x0209A4E0); Funcs.FUN_020018C0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A4E0)) return;
        Block_11:; // :5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A4E0, 16, true);
            // :5 MOVS r0, #2
            ctx.R0 = 2u;
            // :6 LDR r4, [PTR_DAT_0209a578]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209A578);
            // The literal-pool read at 0x0209A578 is charged in cycles, but its value is fixed, so
            // r4 is set directly.
            ctx.R4 = 0x0400046Cu;
            // :7 MOV r0, r0, lsl #0x12
            uint _shl_7 = ctx.R0 << 18;
            // The carry out of LSL #18 is bit 14 of the source; with r0 = 2 it is clear. r0
            // becomes 0x00080000 and is stored three times to 0x0400046C; these are three separate
            // writes, not one.
            ctx.C = (ctx.R0 & 16384u) != 0u;
            ctx.R0 = _shl_7;
            // :8 STR r0, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // :9 STR r0, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // :10 STR r0, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // :11 LDR r0, [r5, #0x58]
            ctx.R0 = (LibRecomp.ARM9.Loads.Word(ctx.R5 + 88));
            // :12 MOVS r7, #0
            ctx.R7 = 0u;
            // :13 STR r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // :14 STR r7, [sp, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            // :15 MOV r0, r7
            ctx.R0 = ctx.R7;
            // :16 MOVS r1, #0
            ctx.R1 = 0u;
            // :17 MOVS r2, #3
            ctx.R2 = 3u;
            // :18 MOVS r3, #0x3f
            uint _movs3_18 = 63u;
            // MOVS sets N and Z from 0x3F, so both end clear, and leaves C and V as they were.
            ctx.N = ((int)_movs3_18) < 0;
            ctx.Z = _movs3_18 == 0;
            ctx.R3 = _movs3_18;
            // :19 BL 0x0209a370
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A370, true);
            // FUN_0209A370 gets r0=0, r1=0, r2=3, r3=0x3F and two stack words: the word at
            // base+0x58, then 0.
            ctx.R14 = 0x0209A501; Recomp.PushActiveCall(0x0209A500); Funcs.FUN_0209A370(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A500)) return;
        Block_13:; // :20
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A500, 11, true);
            // :20 STR r7, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            // :21 STR r7, [sp, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R7);
            // :22 MOVS r6, #1
            ctx.R6 = 1u;
            // :23 STR r6, [sp, #0x8]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
            // :24 MOV r0, r7
            ctx.R0 = ctx.R7;
            // :25 MOV r1, r7
            ctx.R1 = ctx.R7;
            // :26 MOV r2, r7
            ctx.R2 = ctx.R7;
            // :27 MOVS r3, r7
            ctx.R3 = ctx.R7;
            // r3 copies r7, which was set to 0 before the previous call, so on that path Z ends
            // set and N clear.
            ctx.N = ((int)ctx.R3) < 0;
            ctx.Z = ctx.R3 == 0;
            // :28 STR r7, [sp, #0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R7);
            // :29 BL 0x0209a394
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A394, true);
            // FUN_0209A394 gets r0..r3 = 0 and four stack words 0, 0, 1, 0. r6 = 1 is read again
            // after the call as the source of the 1<<10 and 1<<13 bits.
            ctx.R14 = 0x0209A517; Recomp.PushActiveCall(0x0209A516); Funcs.FUN_0209A394(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A516)) return;
        Block_15:; // :30
            // The fetch cost for the rest of the straight-line code is charged once here, split
            // across the aligned blocks at 0x0209A500, 0x0209A520, 0x0209A540 and 0x0209A560.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A500, 5, true) + CPUTiming.FetchCycles(0x0209A520, 16, true) + CPUTiming.FetchCycles(0x0209A540, 16, true) + CPUTiming.FetchCycles(0x0209A560, 12, true);
            // :30 MOV r0, #0x1f
            ctx.R0 = 31u;
            // :31 STR r0, [r4, #0x14]
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20, ctx.R0);
            // :32 MOV r0, r4
            ctx.R0 = ctx.R4;
            // :33 ADD r0, r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // :34 STR r6, [r0]
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
            // :35 MOV r0, r5
            ctx.R0 = ctx.R5;
            // :36 ADD r0, r0, #0x50
            ctx.R0 = ctx.R0 + 80u;
            // :37 LDRH r0, [r0]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // :38 MOV r1, r0, lsl #0x10
            uint _shl_38 = ctx.R0 << 16;
            ctx.R1 = _shl_38;
            // :39 MOV r0, r6, lsl #0xa
            uint _shl_39 = ctx.R6 << 10;
            ctx.R0 = _shl_39;
            // :40 ORR r1, r1, r0
            uint orrOp1_40 = ctx.R1;
            uint orrOp2_40 = ctx.R0;
            // r1 = h << 16 | 0x400, with h read as an unsigned halfword; h = 5 gives 0x00050400.
            // This value and then 0 are written to the same address, r4+0x20.
            ctx.R1 = (orrOp1_40 | orrOp2_40);
            // :41 MOV r0, r4
            ctx.R0 = ctx.R4;
            // :42 ADD r0, r0, #0x20
            ctx.R0 = ctx.R0 + 32u;
            // :43 STR r1, [r0]
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // :44 STR r7, [r0]
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R7);
            // :45 MOV r0, r5
            ctx.R0 = ctx.R5;
            // :46 ADD r0, r0, #0x50
            ctx.R0 = ctx.R0 + 80u;
            // :47 LDRH r0, [r0]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // :48 MOV r1, r0, lsl #0x10
            uint _shl_48 = ctx.R0 << 16;
            ctx.R1 = _shl_48;
            // :49 MOV r0, r6, lsl #0xd
            uint _shl_49 = ctx.R6 << 13;
            ctx.R0 = _shl_49;
            // :50 ORR r0, r0, r1
            uint orrOp1_50 = ctx.R0;
            uint orrOp2_50 = ctx.R1;
            // r0 = h << 16 | 0x2000, stored at r4+0x28. r1 keeps that address for the two stores
            // that follow.
            ctx.R0 = (orrOp1_50 | orrOp2_50);
            // :51 MOV r1, r4
            ctx.R1 = ctx.R4;
            // :52 ADD r1, r1, #0x28
            ctx.R1 = ctx.R1 + 40u;
            // :53 STR r0, [r1]
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            // :54 MOV r0, #0x50
            ctx.R0 = 80u;
            // :55 LDRSH r2, [r5, r0]
            ctx.R2 = (uint)LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // :56 ADD r4, r4, #0x98
            ctx.R4 = ctx.R4 + 152u;
            // :57 RSB r2, r2, #0x0
            uint _rsbOp1_57 = ctx.R2;
            uint _rsbOp2_57 = 0u;
            uint _rsbS_57 = _rsbOp2_57 - _rsbOp1_57;
            ctx.R2 = _rsbS_57;
            // :58 LSL r2, r2, #0x10
            uint _shl_58 = ctx.R2 << 16;
            // The LSL/ASR pair sign-extends the low halfword of -h, and the LSL/LSR pair after it
            // keeps only those 16 bits, so the net result is (-h) & 0xFFFF. For example, h = 5
            // gives 0xFFFB, and h = -32768 gives 0x8000 because its negation does not fit in 16
            // bits.
            ctx.R2 = _shl_58;
            // :59 ASR r2, r2, #0x10
            uint _sarSrc_59 = ctx.R2;
            uint _sarBy_59 = 16u;
            uint _sarRes_59;
            {
                var _n = (int)_sarSrc_59 >> (int)_sarBy_59;
                _sarRes_59 = (uint)_n;
            }
            ctx.R2 = _sarRes_59;
            // :60 LSL r2, r2, #0x10
            uint _shl_60 = ctx.R2 << 16;
            ctx.R2 = _shl_60;
            // :61 LSR r2, r2, #0x10
            uint _shr_61 = ctx.R2 >> 16;
            ctx.R2 = _shr_61;
            // :62 LSL r3, r2, #0x10
            uint _shl_62 = ctx.R2 << 16;
            ctx.R3 = _shl_62;
            // :63 MOV r2, r6, lsl #0xd
            uint _shl_63 = ctx.R6 << 13;
            ctx.R2 = _shl_63;
            // :64 ORR r2, r2, r3
            uint orrOp1_64 = ctx.R2;
            uint orrOp2_64 = ctx.R3;
            // r2 = ((-h) & 0xFFFF) << 16 | 0x2000; h = 5 gives 0xFFFB2000. It is written to the
            // same address as the previous store.
            ctx.R2 = (orrOp1_64 | orrOp2_64);
            // :65 STR r2, [r1]
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
            // :67 LDRSH r0, [r5, r0]
            ctx.R0 = (uint)LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // :68 RSB r0, r0, #0x0
            uint _rsbOp1_68 = ctx.R0;
            uint _rsbOp2_68 = 0u;
            uint _rsbS_68 = _rsbOp2_68 - _rsbOp1_68;
            // V is set only if r0 was 0x80000000, since 0 minus that overflows. The earlier RSB at
            // :57 leaves V untouched.
            ctx.V = (((_rsbOp2_68 ^ _rsbOp1_68) & (_rsbOp2_68 ^ _rsbS_68)) & 0x80000000U) != 0;
            ctx.R0 = _rsbS_68;
            // :69 LSL r0, r0, #0x10
            uint _shl_69 = ctx.R0 << 16;
            ctx.R0 = _shl_69;
            // :70 ASR r0, r0, #0x10
            uint _sarSrc_70 = ctx.R0;
            uint _sarBy_70 = 16u;
            uint _sarRes_70;
            {
                var _n = (int)_sarSrc_70 >> (int)_sarBy_70;
                _sarRes_70 = (uint)_n;
            }
            ctx.R0 = _sarRes_70;
            // :71 LSL r0, r0, #0x10
            uint _shl_71 = ctx.R0 << 16;
            ctx.R0 = _shl_71;
            // :72 LSR r0, r0, #0x10
            uint _shr_72 = ctx.R0 >> 16;
            ctx.R0 = _shr_72;
            // :73 LSL r2, r0, #0x10
            uint _shl_73 = ctx.R0 << 16;
            ctx.R2 = _shl_73;
            // :74 MOV r0, r6, lsl #0xa
            uint _shl_74 = ctx.R6 << 10;
            // The carry out of LSL #10 is bit 22 of r6; with r6 = 1 it is clear.
            ctx.C = (ctx.R6 & 4194304u) != 0u;
            ctx.R0 = _shl_74;
            // :75 ORR r0, r0, r2
            uint orrOp1_75 = ctx.R0;
            uint orrOp2_75 = ctx.R2;
            ctx.R0 = (orrOp1_75 | orrOp2_75);
            // r0 = ((-h) & 0xFFFF) << 16 | 0x400; h = 5 gives 0xFFFB0400. Z is never set because
            // bit 10 is always 1, and N copies bit 15 of -h.
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            // :76 STR r0, [r1]
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            // :77 STR r7, [r4]
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R7);
            // :78 ADD SP, SP, #0x10
            ctx.R13 = ctx.R13 + 16u;
            // :79 POP {r3, r4, r5, r6, r7, pc}
            uint _pop_79_sp = ctx.R13;
            uint _pop_79_addr = _pop_79_sp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_pop_79_addr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop_79_addr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_pop_79_addr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_pop_79_addr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_pop_79_addr + 16);
            uint _pop_79_pc = NTRModern.ARM9.Memory.Read32(_pop_79_addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_79_addr, 6, false);
            ctx.R13 = _pop_79_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_79_pc, (_pop_79_pc & 1U) != 0);
            if ((_pop_79_pc & ~1U) != _entryLRBit0) {
                // One unsigned compare covers 0x0209A4D6..0x0209A57B, this routine's own body. A
                // return target there cannot be followed and raises JumpError.
                if (((_pop_79_pc & ~1U) - 0x0209A4D6u) < 0xA6u) throw Recomp.JumpError("FUN_0209A4D4", 0x0209A576, _pop_79_pc);
                uint _tj_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_79_pc);
                Recomp.TailJump(ctx, _tj_r14, _entryLRBit0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((_pop_79_pc & 1U) << 5), 0xFF);
        }
    }
}
