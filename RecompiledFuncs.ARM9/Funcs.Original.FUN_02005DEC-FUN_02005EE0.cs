/*
 * Emulates two guest routines on an ARM9 register and flag state held in a RecompContext, with
 * guest memory reached through Memory and Loads and time kept in Scheduler.Cycles. FUN_02005DEC
 * walks a list of word entries inside an object, whose count is at offset 56 and whose entries
 * start at offset 60. It uses a two-word cursor (entry index, then sub-index) and copies one
 * record of halfwords into an output buffer. It returns 1 in R0 when it copied a record and 0 once
 * the index reaches the count. FUN_02005EE0 returns that same count word. Both end by returning
 * through R14 and set the Thumb state bit from its low bit.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02005DEC
        public static void FUN_02005DEC(RecompContext ctx)
        {
            // Entry registers are R0 = object, R1 = output buffer and R2 = cursor pointer, as the
            // register moves after the prologue show.
            Recomp.NoteEntry(0x02005DECu);
            // Link address with its low bit cleared; every exit compares R14 against it to tell a
            // plain return from a jump to somewhere else.
            uint return_address = ctx.R14 & ~(uint)(1);
            // A pending resume re-enters at the first listed block the scheduler hands back. These
            // paths skip the register push and the R7 = 0 setup, so they rely on the state already
            // in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005DFEu)) goto label_02005DFE;
                if (Recomp.TakePendingResume(0x02005E2Cu)) goto label_02005E2C;
                if (Recomp.TakePendingResume(0x02005E32u)) goto label_02005E32;
                if (Recomp.TakePendingResume(0x02005E54u)) goto label_02005E54;
                if (Recomp.TakePendingResume(0x02005E58u)) goto label_02005E58;
                if (Recomp.TakePendingResume(0x02005E82u)) goto label_02005E82;
                if (Recomp.TakePendingResume(0x02005E92u)) goto label_02005E92;
                if (Recomp.TakePendingResume(0x02005E96u)) goto label_02005E96;
                if (Recomp.TakePendingResume(0x02005EC6u)) goto label_02005EC6;
                if (Recomp.TakePendingResume(0x02005ECCu)) goto label_02005ECC;
                if (Recomp.TakePendingResume(0x02005EDAu)) goto label_02005EDA;
            }
            // The fetch cost of the first block is charged before the block note and the event
            // check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005DE0, 8, true);
            Recomp.NoteBlock(ctx, 0x02005DECu);
            // Pending scheduler events run at block boundaries once the cycle count reaches the
            // next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005DECu);
            }
            uint sp = ctx.R13;
            uint __src = sp;
            // Pushes R4 to R7 as a 16-byte frame below SP, with R4 at the lowest address; every
            // exit pops the same four words and adds 16 back.
            uint __dst = sp - 16;
            Memory.Write32(__dst, ctx.R4);
            Memory.Write32((__dst) + 4, ctx.R5);
            Memory.Write32((__dst) + 8, ctx.R6);
            Memory.Write32((__dst) + 12, ctx.R7);
            // The value from SequentialSaving for the four stored words is subtracted from the
            // running cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__dst, 4, true);
            ctx.R13 = sp - 16;
            // From here on, R3 holds the object, R6 the cursor pointer and R0 the output buffer.
            // The cursor keeps the entry index at [R6] and the sub-index at [R6+4].
            ctx.R3 = ctx.R0;
            ctx.R6 = ctx.R2;
            ctx.R0 = ctx.R1;
            // Loads the entry index and the entry count at object offset 56.
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = Loads.Word(ctx.R3 + 56);
            uint val_58 = ctx.R2;
            uint val_59 = ctx.R1;
            uint val_60 = val_58 - val_59;
            // Unsigned compare: C set means index >= count. For example, index 3 with count 3 goes
            // straight to the exit that returns 0.
            ctx.C = val_58 >= val_59;
            ctx.V = (int)((val_58 ^ val_59) & (val_58 ^ val_60)) < 0;
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005EDA, true);
                goto label_02005EDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005DE0, 1, true);
            // R7 stays zero for the rest of the call. It is the value written back to reset the
            // sub-index whenever the walk moves on to the next entry.
            ctx.R7 = 0;
        // Loop head, run once per entry index until a record is copied or the index reaches the
        // count.
        label_02005DFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005DE0, 1, true) 
                + CPUTiming.FetchCycles(0x02005E00, 7, true);
            Recomp.NoteBlock(ctx, 0x02005DFEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005DFEu);
            }
            // The entry word is read from object + 60 + index*4; for index 2 that is object + 68.
            ctx.R1 = ctx.R2 << 2;
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 60);
            // The entry's low byte is the record type and is stored in out[0]. The upper 24 bits,
            // entry >> 8, are a byte offset from the object start and are kept in R2.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R2 = ctx.R1 >> 8;
            // The type is read back from out[0], so it is always a byte value from 0 to 255.
            ctx.R1 = Memory.Read8(ctx.R0);
            uint val_61 = ctx.R1;
            uint val_62 = 16;
            uint val_63 = val_61 - val_62;
            ctx.N = (int)val_63 < 0;
            ctx.Z = val_63 == 0;
            ctx.V = (int)((val_61 ^ val_62) & (val_61 ^ val_63)) < 0;
            // Signed greater-than test on Z, N and V: types 17 and up go to label_02005E2C.
            if (ctx.Z == false && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E2C, true);
                goto label_02005E2C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E00, 1, true);
            // Not greater than 16 but with N equal to V means the type is exactly 16, the ranged
            // record handled at label_02005E54.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E54, true);
                goto label_02005E54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E00, 2, true);
            uint val_64 = ctx.R1;
            uint val_65 = 5;
            uint val_66 = val_64 - val_65;
            ctx.Z = val_66 == 0;
            // Unsigned higher-than test: types 6 to 15 skip the entry at label_02005ECC, and types
            // 0 to 5 fall into the table dispatch.
            ctx.C = val_64 >= val_65;
            if (ctx.C == true && ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005ECC, true);
                goto label_02005ECC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E00, 6, true);
            // Types 0 to 5 index a table of halfwords in guest memory at 33578522 + 2*type + 6.
            // The shift pair sign-extends the halfword, and the target is 33578530 plus that
            // value. For example, type 0 reads the halfword at 33578528.
            ctx.R4 = ctx.R1 + ctx.R1;
            ctx.R4 = ctx.R4 + 33578522;
            ctx.R4 = Loads.Halfword(ctx.R4 + 6);
            ctx.R4 = ctx.R4 << 16;
            ctx.R4 = (uint)((int)ctx.R4 >> 16);
            uint temp_02005E1E = 33578530 + ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005E1E, true);
            // The low bit of the computed target is cleared before matching.
            uint dispatch_target = temp_02005E1E & (~(uint)(1));
            // Only two targets are accepted: the five-halfword copy at label_02005E32 and the skip
            // at label_02005ECC. Any other table value throws SwitchError.
            switch (dispatch_target)
            {
            case 33578546:
                goto label_02005E32;
            case 33578700:
                goto label_02005ECC;
            }
            throw Recomp.SwitchError("FUN_02005DEC", 0x02005E1Eu, temp_02005E1E);
        label_02005E2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E20, 2, true);
            // For types above 16, only type 17 takes the eight-slot path at label_02005E92; every
            // other type skips the entry.
            uint val_Al_52 = ctx.R1;
            uint val_Al_53 = val_Al_52 - 17;
            ctx.Z = val_Al_53 == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E92, true);
                goto label_02005E92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005ECC, true);
            goto label_02005ECC;
        label_02005E32:
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x02005E20, 7, true) 
                + CPUTiming.FetchCycles(0x02005E40, 10, true);
            // Copies five halfwords from object + offset, at +0 through +8, into out+2 through
            // out+10. The type byte in out[0] stays in place, and out[1] is not written.
            ctx.R1 = ctx.R3 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R2);
            Memory.Write16((ctx.R0) + 2, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            Memory.Write16((ctx.R0) + 4, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R1 + 4);
            Memory.Write16((ctx.R0) + 6, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R1 + 6);
            ctx.R1 = Loads.Halfword(ctx.R1 + 8);
            Memory.Write16((ctx.R0) + 8, (ushort)ctx.R2);
            Memory.Write16((ctx.R0) + 10, (ushort)ctx.R1);
            // This record is finished in one call, so only the entry index is advanced; the
            // sub-index word is not written here.
            ctx.R0 = Loads.Word(ctx.R6);
            uint val_67 = ctx.R0;
            uint val_68 = 1;
            uint val_69 = val_67 + val_68;
            ctx.C = val_69 < val_67;
            ctx.V = (int)((val_67 ^ val_69) & (val_68 ^ val_69)) < 0;
            ctx.R0 = val_69;
            Memory.Write32(ctx.R6, ctx.R0);
            // Returns 1, with N and Z set from that value, after popping R4 to R7.
            uint val_70 = 1;
            ctx.N = (int)val_70 < 0;
            ctx.Z = val_70 == 0;
            ctx.R0 = val_70;
            uint val_71 = ctx.R13;
            uint __addr_96 = val_71;
            ctx.R4 = Memory.Read32(__addr_96);
            ctx.R5 = Memory.Read32(__addr_96 + 4);
            ctx.R6 = Memory.Read32(__addr_96 + 8);
            ctx.R7 = Memory.Read32(__addr_96 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_96, 4, false);
            ctx.R13 = val_71 + 16;
            // If the link value equals the entry return address, the routine simply returns. Any
            // other value is dispatched to a block of this routine. A target inside the range from
            // 33578478 spanning 242 bytes that matches no block throws JumpError. Targets outside
            // that range go to IndirectJump and then TailJump.
            uint temp_02005E52 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005E52, (temp_02005E52 & 1) != 0);
            if ((temp_02005E52 & ~(uint)(1)) != return_address)
            {
                dispatch_target = temp_02005E52 & (~(uint)(1));
                if (dispatch_target <= 33578584)
                {
                    switch (dispatch_target)
                    {
                    case 33578494:
                        goto label_02005DFE;
                    case 33578540:
                        goto label_02005E2C;
                    case 33578546:
                        goto label_02005E32;
                    case 33578580:
                        goto label_02005E54;
                    case 33578584:
                        goto label_02005E58;
                    }
                }
                else if (dispatch_target <= 33578646)
                {
                    switch (dispatch_target)
                    {
                    case 33578626:
                        goto label_02005E82;
                    case 33578642:
                        goto label_02005E92;
                    case 33578646:
                        goto label_02005E96;
                    }
                }
                else
                {
                    switch (dispatch_target)
                    {
                    case 33578694:
                        goto label_02005EC6;
                    case 33578700:
                        goto label_02005ECC;
                    case 33578714:
                        goto label_02005EDA;
                    }
                }
                if (dispatch_target - 33578478 < 242)
                {
                    throw Recomp.JumpError("FUN_02005DEC", 0x02005E52u, temp_02005E52);
                }
                uint __returnaddr24 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_02005E52);
                Recomp.TailJump(ctx, __returnaddr24, return_address);
            }
            // Sets CPSR bit 5, the Thumb state bit, from the low bit of R14, with every CPSR field
            // writable.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        label_02005E54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E40, 2, true);
            // For type 16, R5 keeps the record base, object + offset, for the ranged check at
            // label_02005E82.
            ctx.R5 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E82, true);
            goto label_02005E82;
        label_02005E58:
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x02005E40, 4, true) 
                + CPUTiming.FetchCycles(0x02005E60, 16, true) 
                + CPUTiming.FetchCycles(0x02005E80, 1, true);
            Recomp.NoteBlock(ctx, 0x02005E58u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005E58u);
            }
            // Sub-records are 12 bytes each. With sub-index 2 the base is record + 24, and the six
            // halfwords come from record + 26 through record + 36. They fill out+0 through out+10,
            // overwriting the type byte stored earlier.
            ctx.R1 = 12;
            uint temp_02005E50 = ctx.R4 * ctx.R1;
            ctx.R1 = temp_02005E50;
            ctx.R2 = ctx.R5 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R2 + 2);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 4);
            Memory.Write16((ctx.R0) + 2, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 6);
            Memory.Write16((ctx.R0) + 4, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 8);
            Memory.Write16((ctx.R0) + 6, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 10);
            Memory.Write16((ctx.R0) + 8, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 12);
            Memory.Write16((ctx.R0) + 10, (ushort)ctx.R1);
            // Advances the sub-index and leaves the entry index alone, so the next call with this
            // cursor returns the following sub-record of the same entry.
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            uint val_54 = ctx.R0;
            uint val_55 = 1;
            uint val_56 = val_54 + val_55;
            ctx.C = val_56 < val_54;
            ctx.V = (int)((val_54 ^ val_56) & (val_55 ^ val_56)) < 0;
            ctx.R0 = val_56;
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            uint val_57 = 1;
            ctx.N = (int)val_57 < 0;
            ctx.Z = val_57 == 0;
            ctx.R0 = val_57;
            uint val_72 = ctx.R13;
            uint __addr_92 = val_72;
            ctx.R4 = Memory.Read32(__addr_92);
            ctx.R5 = Memory.Read32(__addr_92 + 4);
            ctx.R6 = Memory.Read32(__addr_92 + 8);
            ctx.R7 = Memory.Read32(__addr_92 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_92, 4, false);
            ctx.R13 = val_72 + 16;
            uint temp_02005E80 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005E80, (temp_02005E80 & 1) != 0);
            if ((temp_02005E80 & ~(uint)(1)) != return_address)
            {
                dispatch_target = temp_02005E80 & (~(uint)(1));
                if (dispatch_target <= 33578584)
                {
                    switch (dispatch_target)
                    {
                    case 33578494:
                        goto label_02005DFE;
                    case 33578540:
                        goto label_02005E2C;
                    case 33578546:
                        goto label_02005E32;
                    case 33578580:
                        goto label_02005E54;
                    case 33578584:
                        goto label_02005E58;
                    }
                }
                else if (dispatch_target <= 33578646)
                {
                    switch (dispatch_target)
                    {
                    case 33578626:
                        goto label_02005E82;
                    case 33578642:
                        goto label_02005E92;
                    case 33578646:
                        goto label_02005E96;
                    }
                }
                else
                {
                    switch (dispatch_target)
                    {
                    case 33578694:
                        goto label_02005EC6;
                    case 33578700:
                        goto label_02005ECC;
                    case 33578714:
                        goto label_02005EDA;
                    }
                }
                if (dispatch_target - 33578478 < 242)
                {
                    throw Recomp.JumpError("FUN_02005DEC", 0x02005E80u, temp_02005E80);
                }
                uint __returnaddr25 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_02005E80);
                Recomp.TailJump(ctx, __returnaddr25, return_address);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        label_02005E82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E80, 7, true);
            // The record header gives the number of sub-records as byte[base+1] - byte[base] + 1;
            // for example, 3 and 5 give 3. If the second byte is one below the first, the count is
            // 0 and the entry is skipped.
            ctx.R2 = Memory.Read8(ctx.R5 + 1);
            ctx.R1 = Memory.Read8(ctx.R5);
            ctx.R4 = Loads.Word(ctx.R6 + 4);
            ctx.R1 = ctx.R2 - ctx.R1;
            ctx.R1 = ctx.R1 + 1;
            uint val_73 = ctx.R4;
            uint val_74 = ctx.R1;
            // Unsigned test: a sub-index below the count copies that sub-record at label_02005E58;
            // otherwise the entry is done.
            ctx.C = val_73 >= val_74;
            if (ctx.C == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E58, true);
                goto label_02005E58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E80, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005ECC, true);
            goto label_02005ECC;
        label_02005E92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E80, 2, true);
            // For type 17, R1 keeps the record base for the slot scan at label_02005EC6.
            ctx.R1 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005EC6, true);
            goto label_02005EC6;
        label_02005E96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005E80, 3, true);
            Recomp.NoteBlock(ctx, 0x02005E96u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005E96u);
            }
            // The slot flag is the byte at base + sub-index. A zero flag ends the whole entry at
            // label_02005ECC without looking at later slots.
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R4);
            uint val_75 = ctx.R2;
            ctx.Z = val_75 == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005ECC, true);
                goto label_02005ECC;
            }
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x02005E80, 2, true) 
                + CPUTiming.FetchCycles(0x02005EA0, 16, true) 
                + CPUTiming.FetchCycles(0x02005EC0, 3, true);
            // Slot data is 12 bytes per slot, starting 8 bytes into the record. Sub-index 1 reads
            // record + 20 through record + 30 into out+0 through out+10.
            ctx.R2 = 12;
            uint val_76 = ctx.R4 * ctx.R2;
            ctx.R2 = val_76;
            ctx.R2 = ctx.R1 + ctx.R2;
            ctx.R1 = Loads.Halfword(ctx.R2 + 8);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 10);
            Memory.Write16((ctx.R0) + 2, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 12);
            Memory.Write16((ctx.R0) + 4, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 14);
            Memory.Write16((ctx.R0) + 6, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 16);
            Memory.Write16((ctx.R0) + 8, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2 + 18);
            Memory.Write16((ctx.R0) + 10, (ushort)ctx.R1);
            // Advances the sub-index so the next call tests the following slot, then returns 1.
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            uint val_77 = ctx.R0;
            uint val_78 = 1;
            uint val_79 = val_77 + val_78;
            ctx.C = val_79 < val_77;
            ctx.V = (int)((val_77 ^ val_79) & (val_78 ^ val_79)) < 0;
            ctx.R0 = val_79;
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            uint val_80 = 1;
            ctx.N = (int)val_80 < 0;
            ctx.Z = val_80 == 0;
            ctx.R0 = val_80;
            uint val_81 = ctx.R13;
            uint __addr_93 = val_81;
            ctx.R4 = Memory.Read32(__addr_93);
            ctx.R5 = Memory.Read32(__addr_93 + 4);
            ctx.R6 = Memory.Read32(__addr_93 + 8);
            ctx.R7 = Memory.Read32(__addr_93 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_93, 4, false);
            ctx.R13 = val_81 + 16;
            uint temp_02005EC4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005EC4, (temp_02005EC4 & 1) != 0);
            if ((temp_02005EC4 & ~(uint)(1)) != return_address)
            {
                dispatch_target = temp_02005EC4 & (~(uint)(1));
                if (dispatch_target <= 33578584)
                {
                    switch (dispatch_target)
                    {
                    case 33578494:
                        goto label_02005DFE;
                    case 33578540:
                        goto label_02005E2C;
                    case 33578546:
                        goto label_02005E32;
                    case 33578580:
                        goto label_02005E54;
                    case 33578584:
                        goto label_02005E58;
                    }
                }
                else if (dispatch_target <= 33578646)
                {
                    switch (dispatch_target)
                    {
                    case 33578626:
                        goto label_02005E82;
                    case 33578642:
                        goto label_02005E92;
                    case 33578646:
                        goto label_02005E96;
                    }
                }
                else
                {
                    switch (dispatch_target)
                    {
                    case 33578694:
                        goto label_02005EC6;
                    case 33578700:
                        goto label_02005ECC;
                    case 33578714:
                        goto label_02005EDA;
                    }
                }
                if (dispatch_target - 33578478 < 242)
                {
                    throw Recomp.JumpError("FUN_02005DEC", 0x02005EC4u, temp_02005EC4);
                }
                uint __returnaddr26 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_02005EC4);
                Recomp.TailJump(ctx, __returnaddr26, return_address);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        label_02005EC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EC0, 3, true);
            // A sub-index of 8 or more means all eight slots are used up; lower values go on to
            // test that slot's flag.
            ctx.R4 = Loads.Word(ctx.R6 + 4);
            uint val_82 = ctx.R4;
            uint val_83 = 8;
            ctx.C = val_82 >= val_83;
            if (ctx.C == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005E96, true);
                goto label_02005E96;
            }
        // Moves to the next entry: the sub-index is reset from R7 (zero), and index + 1 is stored
        // before it is compared with the count.
        label_02005ECC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EC0, 7, true);
            ctx.R1 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R6 + 4, ctx.R7);
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = Loads.Word(ctx.R3 + 56);
            Memory.Write32(ctx.R6, ctx.R2);
            uint val_84 = ctx.R2;
            uint val_85 = ctx.R1;
            uint val_86 = val_84 - val_85;
            ctx.C = val_84 >= val_85;
            ctx.V = (int)((val_84 ^ val_85) & (val_84 ^ val_86)) < 0;
            // While the new index is still below the count, the walk continues at label_02005DFE
            // in the same call.
            if (ctx.C == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005DFE, true);
                goto label_02005DFE;
            }
        // Reached once index >= count, either on entry or after advancing. It returns 0 and leaves
        // the cursor at the count, so a later call with the same cursor returns 0 straight away.
        label_02005EDA:
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x02005EC0, 3, true);
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // Pops the frame that the prologue pushed and restores R4 to R7 for the caller.
            sp = ctx.R13;
            __src = sp;
            ctx.R4 = Memory.Read32(__src);
            ctx.R5 = Memory.Read32((__src) + 4);
            ctx.R6 = Memory.Read32((__src) + 8);
            ctx.R7 = Memory.Read32((__src) + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__src, 4, false);
            ctx.R13 = sp + 16;
            uint temp_02005EDE = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005EDE, (temp_02005EDE & 1) != 0);
            // Same return dispatch as the other exits: a plain return when R14 still matches the
            // entry value.
            if ((temp_02005EDE & ~(uint)(1)) != return_address)
            {
                dispatch_target = temp_02005EDE & (~(uint)(1));
                if (dispatch_target <= 33578584)
                {
                    switch (dispatch_target)
                    {
                    case 33578494:
                        goto label_02005DFE;
                    case 33578540:
                        goto label_02005E2C;
                    case 33578546:
                        goto label_02005E32;
                    case 33578580:
                        goto label_02005E54;
                    case 33578584:
                        goto label_02005E58;
                    }
                }
                else if (dispatch_target <= 33578646)
                {
                    switch (dispatch_target)
                    {
                    case 33578626:
                        goto label_02005E82;
                    case 33578642:
                        goto label_02005E92;
                    case 33578646:
                        goto label_02005E96;
                    }
                }
                else
                {
                    switch (dispatch_target)
                    {
                    case 33578694:
                        goto label_02005EC6;
                    case 33578700:
                        goto label_02005ECC;
                    case 33578714:
                        goto label_02005EDA;
                    }
                }
                if (dispatch_target - 33578478 < 242)
                {
                    throw Recomp.JumpError("FUN_02005DEC", 0x02005EDEu, temp_02005EDE);
                }
                uint __returnaddr27 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_02005EDE);
                Recomp.TailJump(ctx, __returnaddr27, return_address);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // 0x02005EE0
        public static void FUN_02005EE0(RecompContext ctx)
        {
            // Returns the count word at offset 56 of the object passed in R0, the same word that
            // bounds the entry walk in FUN_02005DEC.
            Recomp.NoteEntry(0x02005EE0u);
            uint return_address = ctx.R14 & ~(uint)(1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EE0, 2, true);
            Recomp.NoteBlock(ctx, 0x02005EE0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02005EE0u);
            }
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            uint temp_02005EEA = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_02005EEA, (temp_02005EEA & 1) != 0);
            // If R14 no longer matches the entry value, a target at 33578722 or 33578723 throws
            // JumpError; any other target goes through IndirectJump and then TailJump.
            if ((temp_02005EEA & ~(uint)(1)) != return_address)
            {
                if ((temp_02005EEA & ~(uint)(1)) - 33578722 < 2)
                {
                    throw Recomp.JumpError("FUN_02005EE0", 0x02005EE2u, temp_02005EEA);
                }
                uint __returnaddr28 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_02005EEA);
                Recomp.TailJump(ctx, __returnaddr28, return_address);
            }
            // Sets the Thumb state bit in CPSR from the low bit of R14 before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
