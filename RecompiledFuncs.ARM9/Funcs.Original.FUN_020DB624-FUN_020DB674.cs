/*
 * Two Thumb routines run against a shared RecompContext register file and the emulated memory,
 * charging emulated cycles as they go. Each saves R3, R4, R5 and LR on the emulated stack and
 * loads the word at 0x227e958 into R4. When the R0 argument is nonzero, each calls FUN_020DB2B8
 * with R4 and the argument and gives up if that returns zero. A zero argument leads to a store of
 * 1 at R4+0x50f0, then a call to FUN_0200B3D0 or FUN_0200B3F8 whose result goes to FUN_020DB294
 * with code 5 or 6. A nonzero argument whose first halfword equals that code leads instead to
 * FUN_020DB360 with 3 or 2. Each call is bracketed by PushActiveCall/PopActiveCall and a resume
 * label, so an unwinding pass can re-enter mid-body through the pending-resume dispatch at the
 * top.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using NTRModern;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

#pragma warning disable CS0219, CS1718, SYSLIB1054, CA1416, CS8776, CA2275, CS0162, CA2014, MA0009, CA1712
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Code-5 variant: R0 is the only input, and R4/R5 are borrowed for the whole body and
        /// restored on every exit from the stacked copies.
        /// </summary>
        public static void FUN_020DB624(RecompContext ctx)
        {
            NoteEntry(0x20db624u);
            // Bit 0 (the Thumb bit) is cleared so the exit checks compare against the bare return
            // address, whatever mode the caller was in.
            uint __ret = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label for its stored address and skips the
            // prologue, the entry cycle charge and the event check below.
            if (HasPendingResume) { if (TakePendingResume(0x20db636u)) goto resume_020db636; if (TakePendingResume(0x20db63au)) goto block_0x20db63a; if (TakePendingResume(0x20db64au)) goto resume_020db64a; if (TakePendingResume(0x20db654u)) goto resume_020db654; if (TakePendingResume(0x20db656u)) goto block_0x20db656; if (TakePendingResume(0x20db666u)) goto resume_020db666; }
            Cycles += FetchCycles(34453024u, 5, true);
            NoteBlock(ctx, 0x20db624u);
            // Scheduler events are serviced before anything is pushed, once the running count
            // reaches NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20db624u);
            // The push stores R3, R4, R5 and LR upward from sp-16. R13 moves only after all four
            // writes, so the epilogue reads them back at offsets 0, 4, 8 and 12.
            uint sp = ctx.R13, sp_1 = sp - 0x10u;
            Memory.Write32(sp_1, ctx.R3);
            Memory.Write32(sp_1 + 0x4u, ctx.R4);
            Memory.Write32(sp_1 + 0x8u, ctx.R5);
            Memory.Write32(sp_1 + 0xcu, ctx.R14);
            // The four stores are charged as one sequential burst, so the saving is taken back off
            // the cycle count.
            Cycles -= SequentialSaving(sp_1, 4, true);
            ctx.R13 = sp - 0x10u;
            uint _v0 = ctx.R0;
            ctx.Z = _v0 == 0u;
            ctx.R5 = _v0;
            Cycles += ReadWordCycles(0x20db668u);
            ctx.R0 = 0x227e954u;
            // R4 keeps this word for the rest of the body. It is the first argument to every
            // callee and the base of the 0x50f0 store.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            if (ctx.Z) { Cycles += JumpCycles(0x20db63au, true); goto block_0x20db63a; }
            else { Cycles += FetchCycles(34453024u, 4, true); }
            ctx.R0 = ctx.R4;
            uint _v1 = ctx.R5;
            uint _v2 = 0u;
            // Adding zero copies R5 into R1 while setting flags, so C and V always come out false.
            // For example, R5=0x2100000 gives N=0 and Z=0.
            uint _v3 = _v1 + _v2;
            ctx.N = (int)_v3 < 0;
            ctx.Z = _v3 == 0u;
            ctx.C = _v3 < _v1;
            ctx.V = (int)((_v1 ^ _v3) & (_v2 ^ _v3)) < 0;
            ctx.R1 = _v3;
            Cycles += JumpCycles(0x20db2b8u, true);
            // LR is the Thumb form of the resume label that follows: 0x20db636|1.
            ctx.R14 = 0x20db637u;
            PushActiveCall(34453046u);
            Funcs.FUN_020DB2B8(ctx);
            PopActiveCall();
            // During unwinding, the method returns at once unless TryResumeAt claims this call
            // site.
            if (IsUnwinding && !TryResumeAt(34453046u)) return;
            resume_020db636: Cycles += FetchCycles(34453024u, 2, true);
            uint _v4 = ctx.R0;
            uint _v5 = 0u;
            uint _v6 = _v4 - _v5;
            ctx.N = (int)_v6 < 0;
            ctx.Z = _v6 == 0u;
            ctx.C = _v4 >= _v5;
            ctx.V = (int)((_v4 ^ _v5) & (_v4 ^ _v6)) < 0;
            // A zero result from FUN_020DB2B8 skips straight to the epilogue.
            if (ctx.Z) { Cycles += JumpCycles(0x20db666u, true); goto block_0x20db666; }
            block_0x20db63a: Cycles += FetchCycles(34453024u, 2, true);
            uint _v7 = ctx.R5;
            uint _v8 = 0u;
            uint _v9 = _v7 - _v8;
            ctx.Z = _v9 == 0u;
            ctx.C = _v7 >= _v8;
            ctx.V = (int)((_v7 ^ _v8) & (_v7 ^ _v9)) < 0;
            if (!ctx.Z) { Cycles += JumpCycles(0x20db656u, true); goto block_0x20db656; }
            else { Cycles += FetchCycles(34453024u, 1, true) + FetchCycles(34453056u, 5, true); }
            Cycles += ReadWordCycles(0x20db66cu);
            ctx.R0 = 0x50f0u;
            uint r1_1 = ctx.R1 = 1u;
            ctx.N = (int)r1_1 < 0;
            ctx.Z = r1_1 == 0u;
            // The flag 1 is written at R4+0x50f0 before FUN_0200B3D0 runs.
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            Cycles += ReadWordCycles(0x20db670u);
            // R0 is this method's own entry address with bit 0 set.
            ctx.R0 = 0x20db625u;
            Cycles += JumpCycles(0x200b3d0u, true);
            ctx.R14 = 0x20db64bu;
            PushActiveCall(34453066u);
            Funcs.FUN_0200B3D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34453066u)) return;
            resume_020db64a: Cycles += FetchCycles(34453056u, 5, true);
            // The callee's result becomes R2, the third argument to FUN_020DB294, with R0=R4 and
            // R1=5.
            ctx.R2 = ctx.R0;
            uint _v10 = ctx.R4;
            uint _v11 = 0u;
            uint _v12 = _v10 + _v11;
            ctx.C = _v12 < _v10;
            ctx.V = (int)((_v10 ^ _v12) & (_v11 ^ _v12)) < 0;
            ctx.R0 = _v12;
            uint r1_2 = ctx.R1 = 5u;
            ctx.N = (int)r1_2 < 0;
            ctx.Z = r1_2 == 0u;
            Cycles += JumpCycles(0x20db294u, true);
            ctx.R14 = 0x20db655u;
            PushActiveCall(34453076u);
            Funcs.FUN_020DB294(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34453076u)) return;
            resume_020db654: Cycles += 1L + FetchCycles(34453056u, 1, true);
            // The epilogue pops R3, R4 and R5 and loads the saved LR as the target address.
            uint sp_2 = ctx.R13, sp_3 = sp_2;
            ctx.R3 = Memory.Read32(sp_3);
            ctx.R4 = Memory.Read32(sp_3 + 0x4u);
            ctx.R5 = Memory.Read32(sp_3 + 0x8u);
            uint pc = Memory.Read32(sp_3 + 0xcu);
            Cycles -= SequentialSaving(sp_3, 4, false);
            ctx.R13 = sp_2 + 0x10u;
            // A popped address equal to the entry return address is a plain return. CPSR bit 5,
            // the Thumb bit, is then set from bit 0 of the popped return address.
            Cycles += JumpCycles(pc, (pc & 1u) != 0);
            if ((pc & ~1u) == __ret) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc & 0x1u) << 5), 0xFF); return; }
            // A popped address that equals one of this method's labels re-enters the body there
            // instead of leaving.
            switch (pc & ~1u)
            {
            case 0x20db63a: goto block_0x20db63a;
            case 0x20db656: goto block_0x20db656;
            case 0x20db666: goto block_0x20db666;
            }
            // Unsigned wrap makes this a single range test for 0x20db626 up to 0x20db673. For
            // example, 0x20db630 gives 0xa and throws, while 0x20db620 wraps to 0xFFFFFFFA and
            // passes on to the indirect jump.
            if (((pc & ~1u) - 0x20db626u) < 0x4euL) throw JumpError("FUN_020DB624", 0x20db654u, pc);
            // Any other address is entered through IndirectJump, then TailJump gets the LR from
            // before that jump and this method's return address.
            var __t0 = ctx.R14; IndirectJump(ctx, pc); TailJump(ctx, __t0, __ret);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc & 0x1u) << 5), 0xFF);
            return;
            block_0x20db656: Cycles += FetchCycles(34453056u, 3, true);
            // This reads the first halfword at the argument address. Only the value 5 leads to the
            // FUN_020DB360 call.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
            uint _v13 = ctx.R0;
            uint _v14 = 5u;
            uint _v15 = _v13 - _v14;
            ctx.N = (int)_v15 < 0;
            ctx.Z = _v15 == 0u;
            ctx.C = _v13 >= _v14;
            ctx.V = (int)((_v13 ^ _v14) & (_v13 ^ _v15)) < 0;
            if (!ctx.Z) { Cycles += JumpCycles(0x20db666u, true); }
            else
            {
                Cycles += FetchCycles(34453056u, 2, true) + FetchCycles(34453088u, 3, true);
                uint _v16 = ctx.R4;
                uint _v17 = 0u;
                uint _v18 = _v16 + _v17;
                ctx.C = _v18 < _v16;
                ctx.V = (int)((_v16 ^ _v18) & (_v17 ^ _v18)) < 0;
                ctx.R0 = _v18;
                // Arguments are R0=R4, R1=3 and R2=0. The flag writes for R1 are overwritten by
                // those for R2, leaving N=0 and Z=1.
                uint r1_3 = ctx.R1 = 3u;
                ctx.N = (int)r1_3 < 0;
                ctx.Z = r1_3 == 0u;
                uint r2_1 = ctx.R2 = 0u;
                ctx.N = (int)r2_1 < 0;
                ctx.Z = r2_1 == 0u;
                Cycles += JumpCycles(0x20db360u, true);
                ctx.R14 = 0x20db667u;
                PushActiveCall(34453094u);
                Funcs.FUN_020DB360(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34453094u)) return;
            }
            // This exit is shared by three paths: a failed FUN_020DB2B8 check, a halfword mismatch
            // and a return from FUN_020DB360.
            resume_020db666: block_0x20db666: Cycles += 1L + FetchCycles(34453088u, 1, true);
            uint sp_4 = ctx.R13, sp_5 = sp_4;
            ctx.R3 = Memory.Read32(sp_5);
            ctx.R4 = Memory.Read32(sp_5 + 0x4u);
            ctx.R5 = Memory.Read32(sp_5 + 0x8u);
            uint pc_6 = Memory.Read32(sp_5 + 0xcu);
            Cycles -= SequentialSaving(sp_5, 4, false);
            ctx.R13 = sp_4 + 0x10u;
            Cycles += JumpCycles(pc_6, (pc_6 & 1u) != 0);
            if ((pc_6 & ~1u) == __ret) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_6 & 0x1u) << 5), 0xFF); return; }
            switch (pc_6 & ~1u)
            {
            case 0x20db63a: goto block_0x20db63a;
            case 0x20db656: goto block_0x20db656;
            case 0x20db666: goto block_0x20db666;
            }
            if (((pc_6 & ~1u) - 0x20db626u) < 0x4euL) throw JumpError("FUN_020DB624", 0x20db666u, pc_6);
            var __t1 = ctx.R14; IndirectJump(ctx, pc_6); TailJump(ctx, __t1, __ret);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_6 & 0x1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Code-6 variant of FUN_020DB624, with the same control flow. It calls FUN_0200B3F8
        /// instead of FUN_0200B3D0, passes 6 to FUN_020DB294 and compares the halfword with 6, and
        /// passes 2 instead of 3 to FUN_020DB360.
        /// </summary>
        public static void FUN_020DB674(RecompContext ctx)
        {
            NoteEntry(0x20db674u);
            uint __ret = ctx.R14 & ~1u;
            // The resume addresses mirror those of FUN_020DB624, shifted by 0x50.
            if (HasPendingResume) { if (TakePendingResume(0x20db686u)) goto resume_020db686; if (TakePendingResume(0x20db68au)) goto block_0x20db68a; if (TakePendingResume(0x20db69au)) goto resume_020db69a; if (TakePendingResume(0x20db6a4u)) goto resume_020db6a4; if (TakePendingResume(0x20db6a6u)) goto block_0x20db6a6; if (TakePendingResume(0x20db6b6u)) goto resume_020db6b6; }
            Cycles += FetchCycles(34453088u, 5, true);
            NoteBlock(ctx, 0x20db674u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20db674u);
            uint sp = ctx.R13, sp_1 = sp - 0x10u;
            Memory.Write32(sp_1, ctx.R3);
            Memory.Write32(sp_1 + 0x4u, ctx.R4);
            Memory.Write32(sp_1 + 0x8u, ctx.R5);
            Memory.Write32(sp_1 + 0xcu, ctx.R14);
            Cycles -= SequentialSaving(sp_1, 4, true);
            ctx.R13 = sp - 0x10u;
            uint _v0 = ctx.R0;
            ctx.Z = _v0 == 0u;
            ctx.R5 = _v0;
            Cycles += ReadWordCycles(0x20db6b8u);
            ctx.R0 = 0x227e954u;
            // This is the same word as in FUN_020DB624, so both variants work on the same R4 base.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            if (ctx.Z) { Cycles += JumpCycles(0x20db68au, true); goto block_0x20db68a; }
            else { Cycles += FetchCycles(34453088u, 1, true) + FetchCycles(34453120u, 3, true); }
            ctx.R0 = ctx.R4;
            uint _v1 = ctx.R5;
            uint _v2 = 0u;
            uint _v3 = _v1 + _v2;
            ctx.N = (int)_v3 < 0;
            ctx.Z = _v3 == 0u;
            ctx.C = _v3 < _v1;
            ctx.V = (int)((_v1 ^ _v3) & (_v2 ^ _v3)) < 0;
            ctx.R1 = _v3;
            Cycles += JumpCycles(0x20db2b8u, true);
            ctx.R14 = 0x20db687u;
            PushActiveCall(34453126u);
            Funcs.FUN_020DB2B8(ctx);
            PopActiveCall();
            // During unwinding, the method returns at once unless TryResumeAt claims this call
            // site.
            if (IsUnwinding && !TryResumeAt(34453126u)) return;
            resume_020db686: Cycles += FetchCycles(34453120u, 2, true);
            uint _v4 = ctx.R0;
            uint _v5 = 0u;
            uint _v6 = _v4 - _v5;
            ctx.N = (int)_v6 < 0;
            ctx.Z = _v6 == 0u;
            ctx.C = _v4 >= _v5;
            ctx.V = (int)((_v4 ^ _v5) & (_v4 ^ _v6)) < 0;
            // A zero result from FUN_020DB2B8 skips straight to the epilogue.
            if (ctx.Z) { Cycles += JumpCycles(0x20db6b6u, true); goto block_0x20db6b6; }
            block_0x20db68a: Cycles += FetchCycles(34453120u, 2, true);
            uint _v7 = ctx.R5;
            uint _v8 = 0u;
            uint _v9 = _v7 - _v8;
            ctx.Z = _v9 == 0u;
            ctx.C = _v7 >= _v8;
            ctx.V = (int)((_v7 ^ _v8) & (_v7 ^ _v9)) < 0;
            if (!ctx.Z) { Cycles += JumpCycles(0x20db6a6u, true); goto block_0x20db6a6; }
            else { Cycles += FetchCycles(34453120u, 6, true); }
            Cycles += ReadWordCycles(0x20db6bcu);
            ctx.R0 = 0x50f0u;
            uint r1_1 = ctx.R1 = 1u;
            ctx.N = (int)r1_1 < 0;
            ctx.Z = r1_1 == 0u;
            // The flag 1 is written at R4+0x50f0 before FUN_0200B3F8 runs.
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            Cycles += ReadWordCycles(0x20db6c0u);
            // R0 is this method's own entry address with bit 0 set.
            ctx.R0 = 0x20db675u;
            Cycles += JumpCycles(0x200b3f8u, true);
            ctx.R14 = 0x20db69bu;
            PushActiveCall(34453146u);
            Funcs.FUN_0200B3F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34453146u)) return;
            resume_020db69a: Cycles += FetchCycles(34453120u, 3, true) + FetchCycles(34453152u, 2, true);
            ctx.R2 = ctx.R0;
            uint _v10 = ctx.R4;
            uint _v11 = 0u;
            uint _v12 = _v10 + _v11;
            ctx.C = _v12 < _v10;
            ctx.V = (int)((_v10 ^ _v12) & (_v11 ^ _v12)) < 0;
            ctx.R0 = _v12;
            // The FUN_0200B3F8 result goes in R2, with R0=R4 and code R1=6.
            uint r1_2 = ctx.R1 = 6u;
            ctx.N = (int)r1_2 < 0;
            ctx.Z = r1_2 == 0u;
            Cycles += JumpCycles(0x20db294u, true);
            ctx.R14 = 0x20db6a5u;
            PushActiveCall(34453156u);
            Funcs.FUN_020DB294(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34453156u)) return;
            resume_020db6a4: Cycles += 1L + FetchCycles(34453152u, 1, true);
            uint sp_2 = ctx.R13, sp_3 = sp_2;
            ctx.R3 = Memory.Read32(sp_3);
            ctx.R4 = Memory.Read32(sp_3 + 0x4u);
            ctx.R5 = Memory.Read32(sp_3 + 0x8u);
            uint pc = Memory.Read32(sp_3 + 0xcu);
            Cycles -= SequentialSaving(sp_3, 4, false);
            ctx.R13 = sp_2 + 0x10u;
            Cycles += JumpCycles(pc, (pc & 1u) != 0);
            if ((pc & ~1u) == __ret) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc & 0x1u) << 5), 0xFF); return; }
            // A popped address that equals one of this method's labels re-enters the body there
            // instead of leaving.
            switch (pc & ~1u)
            {
            case 0x20db68a: goto block_0x20db68a;
            case 0x20db6a6: goto block_0x20db6a6;
            case 0x20db6b6: goto block_0x20db6b6;
            }
            // This range test covers 0x20db676 up to 0x20db6c3. Addresses below it wrap to large
            // values and fall through to the indirect jump.
            if (((pc & ~1u) - 0x20db676u) < 0x4euL) throw JumpError("FUN_020DB674", 0x20db6a4u, pc);
            var __t0 = ctx.R14; IndirectJump(ctx, pc); TailJump(ctx, __t0, __ret);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc & 0x1u) << 5), 0xFF);
            return;
            block_0x20db6a6: Cycles += FetchCycles(34453152u, 3, true);
            // The first halfword at the argument address must equal 6 for FUN_020DB360 to be
            // called.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
            uint _v13 = ctx.R0;
            uint _v14 = 6u;
            uint _v15 = _v13 - _v14;
            ctx.N = (int)_v15 < 0;
            ctx.Z = _v15 == 0u;
            ctx.C = _v13 >= _v14;
            ctx.V = (int)((_v13 ^ _v14) & (_v13 ^ _v15)) < 0;
            if (!ctx.Z) { Cycles += JumpCycles(0x20db6b6u, true); }
            else
            {
                Cycles += FetchCycles(34453152u, 5, true);
                uint _v16 = ctx.R4;
                uint _v17 = 0u;
                uint _v18 = _v16 + _v17;
                ctx.C = _v18 < _v16;
                ctx.V = (int)((_v16 ^ _v18) & (_v17 ^ _v18)) < 0;
                ctx.R0 = _v18;
                // Arguments are R0=R4, R1=2 and R2=0.
                uint r1_3 = ctx.R1 = 2u;
                ctx.N = (int)r1_3 < 0;
                ctx.Z = r1_3 == 0u;
                uint r2_1 = ctx.R2 = 0u;
                ctx.N = (int)r2_1 < 0;
                ctx.Z = r2_1 == 0u;
                Cycles += JumpCycles(0x20db360u, true);
                ctx.R14 = 0x20db6b7u;
                PushActiveCall(34453174u);
                Funcs.FUN_020DB360(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34453174u)) return;
            }
            // This exit is shared by a failed FUN_020DB2B8 check, a halfword mismatch and a return
            // from FUN_020DB360.
            resume_020db6b6: block_0x20db6b6: Cycles += 1L + FetchCycles(34453152u, 1, true);
            uint sp_4 = ctx.R13, sp_5 = sp_4;
            ctx.R3 = Memory.Read32(sp_5);
            ctx.R4 = Memory.Read32(sp_5 + 0x4u);
            ctx.R5 = Memory.Read32(sp_5 + 0x8u);
            uint pc_6 = Memory.Read32(sp_5 + 0xcu);
            Cycles -= SequentialSaving(sp_5, 4, false);
            ctx.R13 = sp_4 + 0x10u;
            Cycles += JumpCycles(pc_6, (pc_6 & 1u) != 0);
            if ((pc_6 & ~1u) == __ret) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_6 & 0x1u) << 5), 0xFF); return; }
            switch (pc_6 & ~1u)
            {
            case 0x20db68a: goto block_0x20db68a;
            case 0x20db6a6: goto block_0x20db6a6;
            case 0x20db6b6: goto block_0x20db6b6;
            }
            if (((pc_6 & ~1u) - 0x20db676u) < 0x4euL) throw JumpError("FUN_020DB674", 0x20db6b6u, pc_6);
            var __t1 = ctx.R14; IndirectJump(ctx, pc_6); TailJump(ctx, __t1, __ret);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_6 & 0x1u) << 5), 0xFF);
            return;
        }
    }
}
